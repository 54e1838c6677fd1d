/*
 * Callback for sending an NCP file, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void SendNcpFileEventHandler(object sender,
        SendNcpFileEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
