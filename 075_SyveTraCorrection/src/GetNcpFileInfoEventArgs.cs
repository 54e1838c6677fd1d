/*
 * An event type with no data of its own for NCP file info requests, which only passes the reply
 * result on to the base class.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class GetNcpFileInfoEventArgs : CorrectionEventArgs
    {
        public GetNcpFileInfoEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }  
    }
}
