/*
 * Callback for the NCP file info request, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void GetNcpFileInfoEventHandler(object sender,
        GetNcpFileInfoEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
