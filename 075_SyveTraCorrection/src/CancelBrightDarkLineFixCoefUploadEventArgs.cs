/*
 * Declares the handler signatures for three cancel events: cancelling a bright/dark line fix
 * coefficient upload, a common correction coefficient upload and a multi-layer bright coefficient
 * upload. Each handler takes the sender and its own args type.
 */
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void CancelBrightDarkLineFixCoefUploadEventHandler(object sender, CancelBrightDarkLineFixCoefUploadEventArgs e);

    public delegate void CancelCommonCorrectionCoefUploadEventHandler(object sender, CancelCommonCorrectionCoefUploadEventArgs e);

    public delegate void CancelMultiLayerBrightCoefUploadEventHandler(object sender, CancelMultiLayerBrightCoefUploadEventArgs e);

}
