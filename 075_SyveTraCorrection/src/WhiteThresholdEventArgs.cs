/*
 * Event data pairing a protocol reply result with an OriginalData string that is assigned after
 * construction.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    public class WhiteThresholdEventArgs : CorrectionEventArgs
    {
        public WhiteThresholdEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {
        }
        public string OriginalData { get; set; }
    }
}
