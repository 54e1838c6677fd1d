/*
 * Callback for the image engine switch query, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void GetImagEngiSwitchEventHandler(object sender,
        GetImagEngiSwitchEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
