/*
 * Callback for the query that asks whether module flash is supported, which also gets the received
 * request's arguments.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    using Nova.SiteManager;

    public delegate void GetIsSupportModuleFlashEventHandler(object sender,
        GetIsSupportModuleFlashEventArgs args,
        RecvRequestEventArgs recvRequestEventArgs);
}
