/*
 * Event data pairing a protocol reply result with two integer fields that are filled in after
 * construction.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    public class CoefEraseByFlashEventArgs : CorrectionEventArgs
    {
        public CoefEraseByFlashEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {
            
        }
        public int CoefType { get; set; }
        public int FlashType { get; set; }
    }
}
