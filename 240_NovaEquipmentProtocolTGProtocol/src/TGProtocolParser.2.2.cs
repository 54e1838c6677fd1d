using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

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
