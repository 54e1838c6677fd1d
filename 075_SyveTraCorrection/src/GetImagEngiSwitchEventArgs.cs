/*
 * Carries the image engine switch state as a string for a correction event, and passes the reply
 * result on to the base class.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class GetImagEngiSwitchEventArgs : CorrectionEventArgs
    {
        public GetImagEngiSwitchEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }
        /// <summary>
        /// This has no initializer, so it is null until it is set.
        /// </summary>
        public String ImagEngiSwitchState { get; set; }
    }
}
