using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 阈值 (the threshold tool beside the light tool of the plug-in menu): the temperature threshold of the selected
    /// controller's temperature control, read back when the window opens and on 读取, written on 设置, through the
    /// proxy with 240's 温控设置 requests (ReadTemprature, ParseTemprature, SetTemprature). The window is in no
    /// part; which register it sets is an inference from that protocol group, which nothing else in the tree
    /// uses. The first sending card of the port (address 0) is the one addressed.
    /// </summary>
    public class ThresholdtForm : ControllerValueForm
    {
        public ThresholdtForm(ILCTServerBaseProxy proxy) : base(proxy, "ThresholdtForm", "阈值", "Threshold", "温度阈值：")
        {
        }

        protected override PackageRequestReadData CreateReadRequest(string portName, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return TGProtocolParser.ReadTemprature(portName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadTemprature", null, recvReplyEvent);
        }

        protected override PackageRequestWriteData CreateSetRequest(string portName, int value, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return TGProtocolParser.SetTemprature(portName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetTemprature", false, value, null, recvReplyEvent);
        }

        protected override bool ParseValue(PackageRequestReadData pack, out int value)
        {
            return TGProtocolParser.ParseTemprature(pack, out value);
        }
    }
}
