/*
 * Event data pairing a protocol reply result with a topology string that is assigned after
 * construction.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    public class GetModelTopologyEventArgs : CorrectionEventArgs
    {
        public GetModelTopologyEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {
        }
        public string ModelTopology { get; set; }
    }
}
