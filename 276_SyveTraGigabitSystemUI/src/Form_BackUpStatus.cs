using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 备份系统参数进度：shows the backup progress; once the sender has prepared its data, Save
    /// asks for a file (CompleteSelectFilePathEvent), and the window closes only while exit is allowed.
    /// </summary>
    public class Form_BackUpStatus : Form
    {
        private readonly Label _labelProcess = new Label();
        private readonly ProgressBar _progressBar = new ProgressBar();
        private readonly Button _buttonSave = new Button();
        private readonly Button _buttonCancel = new Button();

        /// <summary>选好备份文件路径</summary>
        public event CompleteSelectFilePathEventHandler CompleteSelectFilePathEvent;

        /// <summary>退出备份</summary>
        public event EventHandler ExitEvent;

        public Form_BackUpStatus()
        {
            Name = "Form_BackUpStatus";
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(400, 130);
            _labelProcess.SetBounds(12, 12, 376, 36);
            _progressBar.SetBounds(12, 52, 376, 20);
            _buttonSave.Name = "button_save";
            _buttonSave.Text = "保存";
            _buttonSave.Visible = false;
            _buttonSave.SetBounds(220, 90, 80, 28);
            _buttonSave.Click += ButtonSave_Click;
            _buttonCancel.Name = "button_cancel";
            _buttonCancel.Text = "取消";
            _buttonCancel.Enabled = false;
            _buttonCancel.SetBounds(308, 90, 80, 28);
            _buttonCancel.Click += (s, e) => Close();
            Controls.AddRange(new System.Windows.Forms.Control[] { _labelProcess, _progressBar, _buttonSave, _buttonCancel });
        }

        /// <summary>备份的发送卡序号</summary>
        public byte BackUpSenderIndex { get; set; }

        /// <summary>是否允许关闭窗口</summary>
        public bool IsCanExitBackUpForm { get; set; }

        public void IsEnableCancelButton(bool enable)
        {
            _buttonCancel.Enabled = enable;
        }

        public void IsShowSaveButton(bool visible)
        {
            _buttonSave.Visible = visible;
        }

        public void IsEnableSaveButton(bool enable)
        {
            _buttonSave.Enabled = enable;
        }

        public void ShowCurrentProcess(int process)
        {
            _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, process));
        }

        public void ShowProcessText(Form parent, string msg)
        {
            _labelProcess.Text = msg;
        }

        public void UpdateLanguage()
        {
            MultiLanguageUtils.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, this);
        }

        public void UpdateFont()
        {
            Form_LEDScreenConfig.FontAdjuster.Attach(this);
            Form_LEDScreenConfig.FontAdjuster.UpdateFont(Form_LEDScreenConfig.CurrentFont);
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                string filter;
                if (!CustomTransform.GetLanguageString("SystemProfiles", Form_LEDScreenConfig.HsLangTable, out filter))
                {
                    filter = "系统配置文件";
                }
                dialog.Filter = filter + "(*.pbk)|*.pbk";
                dialog.FileName = "Sender" + (BackUpSenderIndex + 1);
                if (dialog.ShowDialog(this) == DialogResult.OK && CompleteSelectFilePathEvent != null)
                {
                    CompleteSelectFilePathEvent(dialog.FileName);
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // While the backup runs, closing is refused; once it may exit, listeners are told.
            if (!IsCanExitBackUpForm && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
            if (ExitEvent != null)
            {
                ExitEvent(this, EventArgs.Empty);
            }
        }
    }
}
