/*
 * Exception type raised when a firmware image or header has a bad length, content range or
 * checksum.
 */
using System;

namespace Nova.SILayer.HardwareWrapper.Object
{
    public class FourthGenerationReceiverCardFirmwareException : Exception
    {
        public FourthGenerationReceiverCardFirmwareException(string message)
            : base(message)
        {
        }
    }
}
