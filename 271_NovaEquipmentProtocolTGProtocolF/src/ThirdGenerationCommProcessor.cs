/*
 * Pairs third-generation replies with pending requests by serial number alone, and marks a paired
 * reply LengthError when its total size differs from what the request expected.
 */
using Nova.IO.Port;

namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    internal class ThirdGenerationCommProcessor : NotExclusiveCommProcessorBase
    {
        public ThirdGenerationCommProcessor(IUnPackager unPackager)
            : base(unPackager)
        { }

        protected override bool MatchRequestReply(ref CommPackageRequestBase request, ref CommPackageReplyBase reply)
        {
            CommPackageRequestThirdGeneration requestThird = request as CommPackageRequestThirdGeneration;
            CommPackageReplyThirdGeneration replyThird = reply as CommPackageReplyThirdGeneration;
            if (replyThird.SerialNum == requestThird.SerialNum)
            {
                // Example: a read expecting 16 data bytes waits for 36; a 20-byte reply still
                // matches but carries LengthError.
                if (requestThird.WaitDataLength != reply.DatagramLength)
                    reply.Result = CommResults.LengthError;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Closes this processor's own _port through the base method.
        /// </summary>
        public void CloseComm()
        {
            base.CloseComm(this._port);
        }
    }
}
