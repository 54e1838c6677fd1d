/*
 * Carries a switch state together with a coefficient type for a correction switch event, built on
 * the shared correction event base.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class CorrectSwitchEventArgs : CorrectionEventArgs
    {
        public CorrectSwitchEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {

        }


        /// <summary>
        /// The switch state is a 64-bit integer, not a bool, so values other than zero and one can
        /// be stored.
        /// </summary>
        public Int64 SwitchState { get; set; }
        public int CoefType { get; set; }
    }

}
