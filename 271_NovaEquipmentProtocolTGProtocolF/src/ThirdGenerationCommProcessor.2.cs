/*
 * Hooks third-generation communication into the non-exclusive processor base. MatchRequestReply
 * accepts every request and reply pairing, returning true without inspecting either package or
 * changing the references passed by ref.
 */
using System.Windows.Forms;
using Nova.IO.Port;
using Nova.Diagnostics;

namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    internal class ThirdGenerationCommProcessor : NotExclusiveCommProcessorBase
    {    
        #region Request/Reply match

        protected override bool MatchRequestReply(ref CommPackageRequestBase request, ref CommPackageReplyBase reply)
        {
            return true;
        }

        #endregion

        #region Close Comm

        /// <summary>
        /// Close Comm
        /// </summary>
        public void CloseComm()
        {            
        }
        #endregion             
    }
}
