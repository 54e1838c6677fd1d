using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Net.Mail
{
    /// <summary>
    /// 邮件通知设置窗体：编辑NotifyConfig，确定时写回控件的值
    /// </summary>
    public class Frm_EMailNotify : Form
    {
        private EMailNotifyConfig _notifyConfig = new EMailNotifyConfig();
        private readonly CheckBox checkBox_EnableNotify = new CheckBox { Text = "使能邮件通知", AutoSize = true };
        private readonly TextBox textBox_EmailAddr = new TextBox();
        private readonly TextBox textBox_Password = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox textBox_SmtpServer = new TextBox();
        private readonly NumericUpDown numericUpDown_Port = new NumericUpDown { Minimum = 1, Maximum = 65535 };
        private readonly CheckBox checkBox_SSL = new CheckBox { Text = "SSL", AutoSize = true };
        private readonly TextBox textBox_SendSource = new TextBox();
        private readonly DataGridView dataGridView_Receiver = new DataGridView { Height = 110 };
        private readonly CheckBox checkBox_EnableRecover = new CheckBox { Text = "系统恢复正常时通知", AutoSize = true };
        private readonly CheckBox checkBox_TimeNotify = new CheckBox { Text = "定时发送运行统计", AutoSize = true };
        private readonly ComboBox comboBox_SendModel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBox_Week = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DateTimePicker dateTimePicker_SendTimer = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", ShowUpDown = true };
        private readonly NumericUpDown numericUpDown_LogSaveDays = new NumericUpDown { Minimum = 1, Maximum = 3650 };
        private int _rowTop = 10;

        public Frm_EMailNotify()
        {
            Text = "邮件通知";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            dataGridView_Receiver.Columns.Add("Column_Name", "姓名");
            dataGridView_Receiver.Columns.Add("Column_EmailAddr", "邮箱地址");
            dataGridView_Receiver.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            comboBox_SendModel.Items.AddRange(new object[] { "不发送", "每天", "每周", "每月" });
            comboBox_Week.Items.AddRange(new object[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" });

            AddRow("", checkBox_EnableNotify);
            AddRow("发件邮箱", textBox_EmailAddr);
            AddRow("密码", textBox_Password);
            AddRow("SMTP服务器", textBox_SmtpServer);
            AddRow("端口", numericUpDown_Port);
            AddRow("", checkBox_SSL);
            AddRow("邮件来源", textBox_SendSource);
            AddRow("收件人", dataGridView_Receiver);
            AddRow("", checkBox_EnableRecover);
            AddRow("", checkBox_TimeNotify);
            AddRow("发送方式", comboBox_SendModel);
            AddRow("星期", comboBox_Week);
            AddRow("发送时间", dateTimePicker_SendTimer);
            AddRow("日志保存天数", numericUpDown_LogSaveDays);

            Button button_OK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(230, _rowTop + 5) };
            Button button_Cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(320, _rowTop + 5) };
            button_OK.Click += button_OK_Click;
            Controls.Add(button_OK);
            Controls.Add(button_Cancel);
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(420, _rowTop + 40);
            ShowConfig();
        }

        /// <summary>
        /// 编辑的邮件通知配置
        /// </summary>
        public EMailNotifyConfig NotifyConfig
        {
            get { return _notifyConfig; }
            set
            {
                _notifyConfig = value;
                ShowConfig();
            }
        }

        private void AddRow(string text, Control control)
        {
            Controls.Add(new Label { Text = text, Location = new Point(10, _rowTop + 3), AutoSize = true });
            control.Location = new Point(110, _rowTop);
            if (!(control is CheckBox))
            {
                control.Width = 290;
            }
            Controls.Add(control);
            _rowTop += control.Height + 6;
        }

        private void ShowConfig()
        {
            checkBox_EnableNotify.Checked = _notifyConfig.EnableNotify;
            textBox_EmailAddr.Text = _notifyConfig.EmailAddr;
            textBox_Password.Text = _notifyConfig.EmailPassword;
            textBox_SmtpServer.Text = _notifyConfig.EmailSmtpServer;
            numericUpDown_Port.Value = _notifyConfig.EmailPort;
            checkBox_SSL.Checked = _notifyConfig.IsEmailSSLEnable;
            textBox_SendSource.Text = _notifyConfig.EmailSendSource;
            dataGridView_Receiver.Rows.Clear();
            foreach (ReceiverInfo receiver in _notifyConfig.ReceiveInfoList)
            {
                dataGridView_Receiver.Rows.Add(receiver.Name, receiver.EmailAddr);
            }
            checkBox_EnableRecover.Checked = _notifyConfig.EnableRecoverNotify;
            checkBox_TimeNotify.Checked = _notifyConfig.TimeEMailNotify;
            comboBox_SendModel.SelectedIndex = (int)_notifyConfig.SendMailModel;
            comboBox_Week.SelectedIndex = (int)_notifyConfig.SendMailWeek;
            dateTimePicker_SendTimer.Value = _notifyConfig.SendTimer;
            numericUpDown_LogSaveDays.Value = _notifyConfig.LogSaveDays;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            _notifyConfig.EnableNotify = checkBox_EnableNotify.Checked;
            _notifyConfig.EmailAddr = textBox_EmailAddr.Text.Trim();
            _notifyConfig.EmailPassword = textBox_Password.Text;
            _notifyConfig.EmailSmtpServer = textBox_SmtpServer.Text.Trim();
            _notifyConfig.EmailPort = (int)numericUpDown_Port.Value;
            _notifyConfig.IsEmailSSLEnable = checkBox_SSL.Checked;
            _notifyConfig.EmailSendSource = textBox_SendSource.Text;
            _notifyConfig.ReceiveInfoList.Clear();
            foreach (DataGridViewRow row in dataGridView_Receiver.Rows)
            {
                string addr = Convert.ToString(row.Cells[1].Value);
                if (!row.IsNewRow && addr.Trim() != "")
                {
                    _notifyConfig.ReceiveInfoList.Add(new ReceiverInfo(Convert.ToString(row.Cells[0].Value), addr.Trim()));
                }
            }
            _notifyConfig.EnableRecoverNotify = checkBox_EnableRecover.Checked;
            _notifyConfig.TimeEMailNotify = checkBox_TimeNotify.Checked;
            _notifyConfig.SendMailModel = (EMailSendModel)comboBox_SendModel.SelectedIndex;
            _notifyConfig.SendMailWeek = (DayOfWeek)comboBox_Week.SelectedIndex;
            _notifyConfig.SendTimer = dateTimePicker_SendTimer.Value;
            _notifyConfig.LogSaveDays = (int)numericUpDown_LogSaveDays.Value;
        }
    }
}
