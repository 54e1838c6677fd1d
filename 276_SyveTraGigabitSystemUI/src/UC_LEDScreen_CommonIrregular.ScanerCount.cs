using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_CommonIrregular
    {
        /// <summary>The server the sender is reached through; without it no count request is sent.</summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerPro { get; set; }

        /// <summary>The port name of the sender.</summary>
        public string CommPort { get; set; }

        /// <summary>
        /// Asks the sending card to count the receiving cards on each of its ports (the count is
        /// read back under ReadScanerCountOfSenderCardTag and handled in RequestComplete).
        /// </summary>
        private void WriteSenderCardToGetScanerCount()
        {
            if (string.IsNullOrEmpty(CommPort) || ServerPro == null)
            {
                SystemLogCtrl.Info("未配置串口或代理，不发送获取网口数量指令");
                return;
            }
            PackageRequestWriteData request = TGProtocolParser.WriteSenderCardToGetScanerCount(CommPort, 0, 0, 255,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, WriteSenderCardToGetScanerCountTag, false, null, OnScanerCountRequestComplete);
            ServerPro.SendRequestWriteData(request);
        }

        private void OnScanerCountRequestComplete(object sender, CompletePackageRequestEventArgs e)
        {
            // The reply can come in on a communication thread; it is handled on the UI thread.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new CompletePackageRequestEventHandler(OnScanerCountRequestComplete), sender, e);
                }
                catch (System.InvalidOperationException)
                {
                    // The page is closed.
                }
                return;
            }
            if (e.Request != null)
            {
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, e.Request.Tag, e.Request);
            }
        }
    }
}
