/*
 * Declares the handler for the IsCorrectThree query, which also receives the incoming request's
 * RecvRequestEventArgs.
 */
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void GetIsCorrectThreeEventHandler(object sender, GetIsCorrectThreeEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

}
