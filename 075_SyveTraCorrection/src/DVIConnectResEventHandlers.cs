/*
 * Declares handler signatures for setting and getting the DVI connection resolution.
 */
using SyveTra.CorrectionProtocol;


namespace SyveTra.Correction
{
    public delegate void DVIConnectResEventHandler(object sender, DVIConnectResEventArgs args);

    public delegate void GetDVIConnectResEventHandler(object sender, GetDVIConnectResEventArgs e);

}
