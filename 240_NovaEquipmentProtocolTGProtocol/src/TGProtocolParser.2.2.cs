using Nova.IO.Port;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 计算机地址
        /// </summary>
        private static byte ComputerAddr;
    }
}
