/*
 * Carries the image engine parameters as a string when the engine reports that it is done, and
 * passes the reply result on to the base class.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class ImagEngiIsDoneEventArgs : CorrectionEventArgs
    {
        public ImagEngiIsDoneEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }
        /// <summary>
        /// This is null until it is set.
        /// </summary>
        public String ImagEngiParam { get; set; }
    }
}
