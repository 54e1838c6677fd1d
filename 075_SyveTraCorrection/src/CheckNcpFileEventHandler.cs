/*
 * Callback for an NCP file check, which also gets the incoming request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void CheckNcpFileEventHandler(object sender,
        CheckNcpFileEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
