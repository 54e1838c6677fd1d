/*
 * Carries the coefficient type for a solid correction event, and passes the reply result on to the
 * base class.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class CorrectSolidEventArgs : CorrectionEventArgs
    {
        public CorrectSolidEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {

        }

        /// <summary>
        /// Starts at zero until it is set.
        /// </summary>
        public int CoefType { get; set; }
    }
}
