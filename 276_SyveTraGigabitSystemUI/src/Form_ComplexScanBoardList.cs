using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Lists, per sender and port, how many scan boards the last automatic refresh of the common
    /// irregular screen found, with the time that refresh finished.
    /// </summary>
    public class Form_ComplexScanBoardList : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly Label _labelTime = new Label();

        public Form_ComplexScanBoardList()
        {
            Name = "Form_ComplexScanBoardList";
            ClientSize = new System.Drawing.Size(360, 300);
            _labelTime.Dock = DockStyle.Bottom;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.Columns.Add("Sender", "Sender");
            _grid.Columns.Add("Port", "Port");
            _grid.Columns.Add("ScanBoardCount", "Scan boards");
            Controls.Add(_grid);
            Controls.Add(_labelTime);
        }

        /// <summary>Shows one row per port (indexes as the refresh stored them) and the refresh time.</summary>
        public void InitGridData(List<EquipmentStateInfo> portListInfo, DateTime refreshFinishDate)
        {
            _grid.Rows.Clear();
            if (portListInfo != null)
            {
                foreach (EquipmentStateInfo info in portListInfo)
                {
                    _grid.Rows.Add(info.SenderIndex, info.PortIndex, info.ScandBordCount);
                }
            }
            _labelTime.Text = refreshFinishDate.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        /// <summary>设置窗口区域: a rounded rectangle (10-pixel corner arcs) the size of the form, as FrmConnectInfo's popup.</summary>
        public void SetFrmRegion()
        {
            const int arc = 10;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(0, 0, arc, arc, 180, 90);
            path.AddArc(Width - arc, 0, arc, arc, 270f, 90f);
            path.AddArc(Width - arc, Height - arc, arc, arc, 0f, 90f);
            path.AddArc(0, Height - arc, arc, arc, 90f, 90f);
            path.CloseFigure();
            Region = new System.Drawing.Region(path);
        }
    }
}
