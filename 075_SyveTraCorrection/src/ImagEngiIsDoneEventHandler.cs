/*
 * Callback for the image engine done event, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void ImagEngiIsDoneEventHandler(object sender,
        ImagEngiIsDoneEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
