using System;
using System.Windows.Forms;
using Log4NetLibrary;
using Newtonsoft.Json;
using Nova.Monitoring.Common;
using Nova.Monitoring.Common.ComandCodeHelper;
using Nova.Monitoring.MarsDataAcquisition;
using Nova.Monitoring.MonitorDataManager;
using Nova.Monitoring.UI.MonitorFromDisplay;
using SyveTra.GigabitSystem.Monitor;

namespace Nova.Monitoring.UI.MonitorManager
{
    /// <summary>
    /// Main window of the monitor process. The controller starts the process with "True" or "False"
    /// (MonitorClient.OpenMonitor(isDisplay)); with false the window stays hidden and the process
    /// runs in the background until the controller asks to view it (ViewMonitoringUI).
    /// The window starts the hardware reader (391's PhysicalScreenDataReader) over the message
    /// server's client, reads the sending cards' input state (157's ReadSenderDviInfo) whenever
    /// the reader has read the hardware, and takes the controller's commands from the monitoring
    /// client (RTClient) to the reader's command handler through DataAcquisition; an export
    /// request is answered with 428's ExportMonitorData. The menu opens the system settings
    /// (318's Frm_SystemSetting).
    /// </summary>
    public class MonitorMain : Form
    {
        private static readonly ILogService _log = new FileLogService(typeof(MonitorMain));

        private bool _isDisplay;
        private readonly PhysicalScreenDataReader _reader;
        private readonly ReadSenderDviInfo _readSenderDviInfo;
        private readonly DataAcquisition _dataAcquisition;
        private readonly RTClient _dataClient = new RTClient();

        public MonitorMain(bool isDisplay)
        {
            _isDisplay = isDisplay;
            Text = "NovaMonitorManager";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(800, 500);
            ShowInTaskbar = isDisplay;
            var menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("系统设置", null, (s, e) => Frm_SystemSetting.Instance(true)));
            Controls.Add(menu);
            MainMenuStrip = menu;

            _reader = new PhysicalScreenDataReader();
            _readSenderDviInfo = new ReadSenderDviInfo(_reader.ServerProxy);
            _reader.HWInfoRefreshed += (s, e) => _readSenderDviInfo.RefreshSenderDviInfo();
            _readSenderDviInfo.CompleteRefreshDviInfoEvent += (s, e) => _log.Info("ReadSenderDviInfo: refresh done, success=" + e.IsRefreshSuccess);
            _dataAcquisition = new DataAcquisition(_reader);

            _reader.Start();
            _log.Info("PhysicalScreenDataReader started over the message server, registered=" + _reader.ServerProxy.IsRegisted);
            // A background start never shows the window, so its handle is made here: the commands
            // reach it through BeginInvoke.
            CreateHandle();
            _dataClient.CommandReceived += OnCommandReceived;
            _dataClient.Login("MonitorDataAcquisition");
            if (_dataClient.IsLogin)
            {
                _dataClient.Register("*");
            }
            _log.Info("Command handler registered (DataAcquisition -> CmdHandler), monitoring client login=" + _dataClient.IsLogin + ", register=" + _dataClient.IsRegister);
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

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _readSenderDviInfo.Dispose();
            _reader.Stop();
            _dataClient.Dispose();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 控制端发来的命令
        /// </summary>
        private void OnCommandReceived(Command command)
        {
            _log.Info("Command received: " + command.Code);
            switch (command.Code)
            {
                case CommandCode.ViewMonitoringUI:
                    BeginInvoke(new MethodInvoker(() => { _isDisplay = true; ShowInTaskbar = true; Show(); }));
                    break;
                case CommandCode.LCTExit:
                    BeginInvoke(new MethodInvoker(Close));
                    break;
                case CommandCode.ExportMonitorDataToLCT:
                    _dataClient.SendCommand(new Command { Target = TargetType.Server, Source = _dataClient.Name, Code = CommandCode.ExportMonitorDataToLCT, CommandText = JsonConvert.SerializeObject(ExportMonitorData.Instance()) });
                    break;
                default:
                    _dataAcquisition.ExecuteCommand(command);
                    break;
            }
        }
    }
}
