/*
 * Carries the low and bright model numbers for a chip correction model event, and passes the reply
 * result on to the base class.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class ChipCorrectModelEventArgs : CorrectionEventArgs
    {
        public ChipCorrectModelEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }


        /// <summary>
        /// Both models start at zero unless the handler that fills them sets them.
        /// </summary>
        public Int32 LowModel { get; set; }
        public Int32 BrightModel { get; set; }
    }
}
