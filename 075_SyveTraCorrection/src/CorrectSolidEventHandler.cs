/*
 * Callback for the solid correction event, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void CorrectSolidEventHandler(object sender,
        CorrectSolidEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
