/*
 * Reports whether the image engine is available, as a 64-bit integer on a correction event.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class GetNcpIsAvailEventArgs : CorrectionEventArgs
    {
        public GetNcpIsAvailEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }




        /// <summary>
        /// Being an Int64, it can hold values other than zero and one.
        /// </summary>
        public Int64 isAvail { get; set; }//图象引擎是否可用
    }
}
