/*
 * Callback for the MRV ID request, which gets the event data and the received request's arguments.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;

    public delegate void GetMrvIDEventHandler(object sender,
        GetMrvIDEvenArgs args,
        RecvRequestEventArgs recvRequestEventArgs);
}
