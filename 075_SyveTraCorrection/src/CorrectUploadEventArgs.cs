/*
 * Carries a coefficient type and a file path for a correction upload, and passes the reply result
 * on to the base class.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class CorrectUploadEventArgs : CorrectionEventArgs
    {
        public CorrectUploadEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {

        }

        public int CoefType { get; set; }
        /// <summary>
        /// It starts as an empty string, so code that reads it before it is set gets an empty
        /// string, not null.
        /// </summary>
        public String FilePath { get; set; } = String.Empty;
    }
}
