using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 等待提示框: a small window with a message that the owner shows while a device job runs.
    /// Written for the build (no file holds it): only what its callers use.
    /// </summary>
    public class Frm_Processing : Form
    {
        private Label label_Text;

        /// <summary>
        /// While true the window does not close (the user cannot end the wait); its owner sets it
        /// false before Close.
        /// </summary>
        public bool IsDialogMode { get; set; }

        public Frm_Processing()
        {
            label_Text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(label_Text);
            ClientSize = new Size(300, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += (s, e) => e.Cancel = IsDialogMode;
        }

        /// <summary>
        /// Shows the text and the window, owned by parent.
        /// </summary>
        public void ShowProcessText(Form parent, string text)
        {
            label_Text.Text = text;
            Owner = parent;
            Show();
        }

        private Timer _timeOutTimer;

        /// <summary>
        /// Seconds the window may stay shown before OnTimeOut is raised; below 0, never (049's
        /// Frm_AsyncDeviceBase sets it before each show).
        /// </summary>
        public int TimeOut { get; set; } = -1;

        /// <summary>
        /// Raised once on the UI thread when the window has been shown for TimeOut seconds.
        /// </summary>
        public event System.EventHandler OnTimeOut;

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            _timeOutTimer?.Dispose();
            _timeOutTimer = null;
            if (Visible && TimeOut >= 0)
            {
                _timeOutTimer = new Timer { Interval = System.Math.Max(1, TimeOut * 1000) };
                _timeOutTimer.Tick += (s, a) =>
                {
                    _timeOutTimer.Stop();
                    OnTimeOut?.Invoke(this, System.EventArgs.Empty);
                };
                _timeOutTimer.Start();
            }
        }
    }
}
