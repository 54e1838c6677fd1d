/*
 * Holds the answer to an NCP file consistency check, and passes the reply package result on to the
 * base class.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class CheckNcpFileEventArgs : CorrectionEventArgs
    {
        public CheckNcpFileEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }

        /// <summary>
        /// This is a 64-bit integer, not a bool, so the code that fills it decides how each value
        /// is encoded.
        /// </summary>
        public Int64 isConsist { get; set; }//文件是否一致
    }
}
