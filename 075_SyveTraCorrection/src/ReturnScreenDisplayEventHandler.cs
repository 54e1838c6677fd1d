/*
 * Callback for screen display returns, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;


    public delegate void ReturnScreenDisplayEventHandler(object sender, ReturnScreenDisplayEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
}
