/*
 * Callback for the availability query, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void GetNcpIsAvailEventHandler(object sender,
        GetNcpIsAvailEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
