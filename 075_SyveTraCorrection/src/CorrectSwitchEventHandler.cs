/*
 * Callback for the correction switch event, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void CorrectSwitchEventHandler(object sender,
        CorrectSwitchEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
