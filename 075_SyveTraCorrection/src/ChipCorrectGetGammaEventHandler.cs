/*
 * Callback for the chip correction Gamma request, which also gets the received request's
 * arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void ChipCorrectGetGammaEventHandler(object sender,
        ChipCorrectGetGammaEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
