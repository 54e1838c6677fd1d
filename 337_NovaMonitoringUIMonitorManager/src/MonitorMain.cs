using System.Windows.Forms;

namespace Nova.Monitoring.UI.MonitorManager
{
    /// <summary>
    /// Main window of the monitor process. The controller starts the process with "True" or "False"
    /// (MonitorClient.OpenMonitor(isDisplay)); with false the window stays hidden and the process
    /// runs in the background.
    /// </summary>
    public class MonitorMain : Form
    {
        private readonly bool _isDisplay;

        public MonitorMain(bool isDisplay)
        {
            _isDisplay = isDisplay;
            Text = "NovaMonitorManager";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(800, 500);
            ShowInTaskbar = isDisplay;
        }

        public bool IsDisplay
        {
            get { return _isDisplay; }
        }

        protected override void SetVisibleCore(bool value)
        {
            // Application.Run shows the main form; a background start keeps it hidden.
            base.SetVisibleCore(_isDisplay && value);
        }
    }
}
