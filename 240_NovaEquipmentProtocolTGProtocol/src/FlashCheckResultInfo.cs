using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// Flash 校验结果: the check of one flash device of a light plank, at its column and row.
    /// FlashCheckResult 0x05 is a passed check; CheckCodeValue is the code the hardware computed.
    /// </summary>
    public class FlashCheckResultInfo
    {
        public int FlashCol { get; set; }

        public int FlashRow { get; set; }

        public byte FlashCheckResult { get; set; }

        public byte FlashType { get; set; }

        public ushort CheckCodeValue { get; set; }
    }
}
