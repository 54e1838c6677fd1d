/*
 * Callback for the chip correction model event, which also gets the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void ChipCorrectModelEventHandler(object sender,
        ChipCorrectModelEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
}
