/*
 * Event data pairing a protocol reply result with an integer SolidCommand that is assigned after
 * construction.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    public class ScannerSolidEventArgs : CorrectionEventArgs
    {
        public int SolidCommand { get; set; }
        public ScannerSolidEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {
        }
    }
}
