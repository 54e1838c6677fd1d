/*
 * Tells handlers whether Gamma parameters must be sent, on a correction event.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class SendGammaParamEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// This constructor has no default for its argument, so each caller must pass a
        /// ReplyPackageResult.
        /// </summary>
        public SendGammaParamEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {

        }

        public bool IsNeedGamma { get; set; }//LCT 发送GammaParam
    }
}
