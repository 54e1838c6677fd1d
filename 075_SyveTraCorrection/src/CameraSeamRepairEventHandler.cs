/*
 * Declares the callback for a camera seam repair request, which gets both the event data and the
 * arguments of the received request.
 */
namespace SyveTra.Correction
{
    using Nova.SiteManager;
    using SyveTra.CorrectionProtocol;


    public delegate void CameraSeamRepairEventHandler(object sender, 
                                                      CameraSeamRepairEventArgs e,
                                                      RecvRequestEventArgs recvRequestEventArgs);

}
