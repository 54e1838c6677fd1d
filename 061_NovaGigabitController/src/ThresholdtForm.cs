using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 阈值 (the threshold tool beside the light tool of the plug-in menu, 校正阈值 in FormMain's handler): the threshold
    /// of the selected controller, read back when the window opens and on 读取, written on 设置, through the proxy with
    /// 240's 阈值 requests (ReadThreshold, ParseThreshold, SetThreshold). The requests address a receiving card: the
    /// first one (card 0) on port 0 of the first sending card (address 0).
    /// </summary>
    public class ThresholdtForm : ControllerValueForm
    {
        public ThresholdtForm(ILCTServerBaseProxy proxy) : base(proxy)
        {
            InitializeComponent();
        }

        protected override PackageRequestReadData CreateReadRequest(string portName, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return TGProtocolParser.ReadThreshold(portName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadThreshold", null, recvReplyEvent);
        }

        protected override PackageRequestWriteData CreateSetRequest(string portName, int value, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return TGProtocolParser.SetThreshold(portName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetThreshold", false, value, null, recvReplyEvent);
        }

        protected override bool ParseValue(PackageRequestReadData pack, out int value)
        {
            return TGProtocolParser.ParseThreshold(pack, out value);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label_Value
            // 
            this.label_Value.Text = "阈值：";
            // 
            // ThresholdtForm
            // 
            this.Name = "ThresholdtForm";
            this.Text = "阈值";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
