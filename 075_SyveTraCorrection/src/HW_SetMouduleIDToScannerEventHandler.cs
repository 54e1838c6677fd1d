namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    using Nova.SiteManager;

    /// <summary>
    /// HW_SetMouduleIDToScannerEventHandler
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="HWSetMouduleIDToScannerEventArgs"/> instance containing the event data.</param>
    /// <param name="recvRequestEventArgs">The <see cref="RecvRequestEventArgs"/> instance containing the event data.</param>
    public delegate void HW_SetMouduleIDToScannerEventHandler(object sender, HWSetMouduleIDToScannerEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
}
