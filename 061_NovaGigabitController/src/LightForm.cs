using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 灯光 (the light tool of the plug-in menu): the 5-pin control light of the selected controller, read back
    /// when the window opens and on 读取, written on 设置, through the proxy with 240's 温控设置 requests
    /// (Read5pinControlLight, Parse5pinControlLight, Set5pinControlLight). The window is in no part; which
    /// register it sets is an inference from that protocol group, which nothing else in the tree uses. The
    /// requests address a receiving card: the first one (card 0) on port 0 of the first sending card (address 0).
    /// </summary>
    public class LightForm : ControllerValueForm
    {
        public LightForm(ILCTServerBaseProxy proxy) : base(proxy)
        {
            InitializeComponent();
        }

        protected override PackageRequestReadData CreateReadRequest(string portName, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return TGProtocolParser.Read5pinControlLight(portName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Read5pinControlLight", null, recvReplyEvent);
        }

        protected override PackageRequestWriteData CreateSetRequest(string portName, int value, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return TGProtocolParser.Set5pinControlLight(portName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set5pinControlLight", false, value, null, recvReplyEvent);
        }

        protected override bool ParseValue(PackageRequestReadData pack, out int value)
        {
            return TGProtocolParser.Parse5pinControlLight(pack, out value);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label_Value
            // 
            this.label_Value.Text = "控制灯：";
            // 
            // LightForm
            // 
            this.Name = "LightForm";
            this.Text = "灯光";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
