using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 导出整屏监控数据：once shown, runs the screen's data export (DataExportor) and closes.
    /// </summary>
    public class Form_ExportScreenMonitorData : Form
    {
        private readonly DataExportor _exportor;

        public Form_ExportScreenMonitorData(Form_LEDScreenConfig parent, BackUpFromParam backUpFromParam, ILCTServerMessageProxyAsyncDevice proxy)
        {
            _exportor = new DataExportor(parent, backUpFromParam, proxy);
            Text = parent == null ? "" : parent.GetLangTextFromLangAdjustTable("ExportScreenMonitorData", "导出整屏监控数据");
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 360;
            Height = 120;
            Shown += OnShown;
        }

        private void OnShown(object sender, EventArgs e)
        {
            try
            {
                _exportor.Export();
            }
            finally
            {
                Close();
            }
        }
    }
}
