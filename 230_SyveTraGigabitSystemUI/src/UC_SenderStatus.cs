using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发送卡状态显示控件：每个通讯口一行，行首为口名，其后每张发送卡一格，
    /// 颜色为DVI状态(正常绿、异常红、未读灰)，格内为发送卡号和刷新率，鼠标停留时提示详情
    /// </summary>
    public class UC_SenderStatus : UserControl
    {
        private const int CellWidth = 90;
        private const int CellHeight = 40;
        private const int Gap = 6;

        private Dictionary<string, List<WorkStatusType>> _statusDic = new Dictionary<string, List<WorkStatusType>>();
        private Dictionary<string, List<ValueInfo>> _refreshRateDic = new Dictionary<string, List<ValueInfo>>();
        private ToolTip _toolTip = new ToolTip();
        private string _toolTipText = "";
        private string _senderName = "发送卡";
        private string _refreshRateName = "刷新率";
        private string _normalStr = "正常";
        private string _errorStr = "异常";
        private string _unknownStr = "未知";

        public Font CustomToolTipFont { get; set; }
        public Font CommPortFont { get; set; }
        public Font SenderNumFont { get; set; }

        public UC_SenderStatus()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = Color.White;
        }

        /// <summary>
        /// 更新各口发送卡的DVI状态和刷新率(字典为null时清空)
        /// </summary>
        public void UpdateSenderStatus(Dictionary<string, List<WorkStatusType>> statusDic, Dictionary<string, List<ValueInfo>> refreshRateDic)
        {
            _statusDic = statusDic ?? new Dictionary<string, List<WorkStatusType>>();
            _refreshRateDic = refreshRateDic ?? new Dictionary<string, List<ValueInfo>>();
            int maxCnt = 0;
            foreach (List<WorkStatusType> list in _statusDic.Values)
            {
                maxCnt = list == null ? maxCnt : System.Math.Max(maxCnt, list.Count);
            }
            AutoScrollMinSize = new Size(CellWidth * (maxCnt + 1) + Gap, (CellHeight + Gap) * _statusDic.Count + Gap);
            Invalidate();
        }

        public void UpdateLanguage(Hashtable langTable)
        {
            _senderName = GetLangText("SenderName", langTable, _senderName);
            _refreshRateName = GetLangText("RefreshRate", langTable, _refreshRateName);
            _normalStr = GetLangText("Normal", langTable, _normalStr);
            _errorStr = GetLangText("Abnormal", langTable, _errorStr);
            _unknownStr = GetLangText("Unknown", langTable, _unknownStr);
            Invalidate();
        }

        private static string GetLangText(string key, Hashtable langTable, string defaultText)
        {
            string text;
            return CustomTransform.GetLanguageString(key, langTable, out text) ? text : defaultText;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int row = 0;
            foreach (string commPort in _statusDic.Keys)
            {
                int y = Gap + row * (CellHeight + Gap);
                TextRenderer.DrawText(e.Graphics, commPort, CommPortFont ?? Font, new Rectangle(Gap, y, CellWidth - Gap, CellHeight),
                    ForeColor, TextFormatFlags.VerticalCenter);
                for (int i = 0; _statusDic[commPort] != null && i < _statusDic[commPort].Count; i++)
                {
                    Rectangle rect = new Rectangle(CellWidth * (i + 1), y, CellWidth - Gap, CellHeight);
                    using (Brush brush = new SolidBrush(GetStatusColor(_statusDic[commPort][i])))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                    TextRenderer.DrawText(e.Graphics, _senderName + " " + (i + 1) + "\n" + GetRefreshRateStr(commPort, i),
                        SenderNumFont ?? Font, rect, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                row++;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = "";
            int row = (e.Y - AutoScrollPosition.Y - Gap) / (CellHeight + Gap);
            int index = (e.X - AutoScrollPosition.X) / CellWidth - 1;
            int curRow = 0;
            foreach (string commPort in _statusDic.Keys)
            {
                if (curRow++ == row && index >= 0 && _statusDic[commPort] != null && index < _statusDic[commPort].Count)
                {
                    WorkStatusType status = _statusDic[commPort][index];
                    text = commPort + "," + _senderName + " " + (index + 1) + ":"
                        + (status == WorkStatusType.OK ? _normalStr : status == WorkStatusType.Error ? _errorStr : _unknownStr)
                        + "\n" + _refreshRateName + ":" + GetRefreshRateStr(commPort, index);
                }
            }
            if (text != _toolTipText)
            {
                _toolTipText = text;
                _toolTip.SetToolTip(this, text);
            }
        }

        private static Color GetStatusColor(WorkStatusType status)
        {
            return status == WorkStatusType.OK ? Color.LimeGreen : status == WorkStatusType.Error ? Color.Red : Color.Gray;
        }

        /// <summary>
        /// 有效刷新率显示为"nn Hz"，无效为"--"
        /// </summary>
        private string GetRefreshRateStr(string commPort, int index)
        {
            List<ValueInfo> rates;
            if (_refreshRateDic.TryGetValue(commPort, out rates) && rates != null && index < rates.Count && rates[index].IsValid)
            {
                return rates[index].Value.ToString("0.##") + " Hz";
            }
            return "--";
        }
    }
}
