/*
 * Wraps a GammaInfo value in a correction event so that it can be handed to handlers together with
 * the reply result.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    public class GammaInfoArgs : CorrectionEventArgs
    {
        /// <summary>
        /// This field has no initializer, so it holds its type's default until GamaInfo is set.
        /// </summary>
        private GammaInfo _gamaInfo;
        public GammaInfoArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        { 
        }
        public GammaInfo GamaInfo
        {
            get { return _gamaInfo; }
            set { _gamaInfo = value; }
        }
    }  
}
