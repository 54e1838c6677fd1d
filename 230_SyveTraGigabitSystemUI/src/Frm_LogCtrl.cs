using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 历史记录窗口：按日期显示当天的邮件通知日志(EMAIL_NOTIFY_LOG_PATH 下的"yyyy-MM-dd.xml")，
    /// 每条记录一行，列为记录的各项
    /// </summary>
    public class Frm_LogCtrl : Form
    {
        private DateTimePicker dTP_LogTime;
        private DataGridView dataGridView_Log;

        public Frm_LogCtrl()
        {
            InitializeComponent();
            if (Frm_MonitorStatusDisplay.CurrentFont != null)
            {
                Font = Frm_MonitorStatusDisplay.CurrentFont;
            }
            dTP_LogTime.ValueChanged += (s, e) => RefreshLogInfo();
            RefreshLogInfo();
        }

        /// <summary>
        /// 所选日期的日志文件
        /// </summary>
        public static string GetLogFileName(DateTime date)
        {
            return ConstValue.EMAIL_NOTIFY_LOG_PATH + date.Date.ToString("yyyy-MM-dd") + ".xml";
        }

        /// <summary>
        /// 读所选日期的日志；文件不存在或读不出时列表为空
        /// </summary>
        private void RefreshLogInfo()
        {
            dataGridView_Log.DataSource = null;
            string fileName = GetLogFileName(dTP_LogTime.Value);
            if (!File.Exists(fileName))
            {
                return;
            }
            DataSet logSet = new DataSet();
            try
            {
                logSet.ReadXml(fileName);
            }
            catch (Exception)
            {
                return;
            }
            if (logSet.Tables.Count > 0)
            {
                dataGridView_Log.DataSource = logSet.Tables[0];
            }
        }

        private void InitializeComponent()
        {
            dTP_LogTime = new DateTimePicker { Name = "dTP_logTime", Location = new Point(12, 12), Width = 200 };
            dataGridView_Log = new DataGridView { Name = "dataGridView_Log", Location = new Point(12, 44), Size = new Size(660, 400), ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            Controls.AddRange(new System.Windows.Forms.Control[] { dTP_LogTime, dataGridView_Log });
            ClientSize = new Size(684, 456);
            Name = "Frm_LogCtrl";
            Text = "历史记录";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
        }
    }
}
