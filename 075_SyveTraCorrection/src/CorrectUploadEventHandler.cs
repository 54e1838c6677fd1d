/*
 * Callback for the correction upload event, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void CorrectUploadEventHandler(object sender,
        CorrectUploadEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
