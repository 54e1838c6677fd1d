/*
 * Carries the cabinet name and the mode for sending an NCP file, both as strings, on a correction
 * event.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class SendNcpFileEventArgs : CorrectionEventArgs
    {
        public SendNcpFileEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }
        /// <summary>
        /// CabinetName and Mode have no initializers, so both are null until they are set.
        /// </summary>
        public String CabinetName { get; set; }
        public String Mode { get; set; }
    }
}
