/*
 * Declares the callback for switch state queries, which gets the GetSwitchStateEventArgs data and
 * the arguments of the received request.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    using Nova.SiteManager;

        public delegate void GetSwitchStateEventHandler(object sender, 
                                                        GetSwitchStateEventArgs e, 
                                                        RecvRequestEventArgs recvRequestEventArgs);
}
