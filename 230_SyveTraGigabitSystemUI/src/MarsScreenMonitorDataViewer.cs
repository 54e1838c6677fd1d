using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单个物理屏的监控信息显示：按显示类型给每张接收卡涂色（灰色无数据、绿色正常、橙色告警、红色故障），
    /// 卡上写出数值，顶部一行统计各状态的卡数。板位置取自屏体配置，按 CurZoomRation 百分比缩放。
    /// RowLine, GeneralStatus and SenderDVI have no per-card rule here: cards with data are drawn white.
    /// </summary>
    public class MarsScreenMonitorDataViewer : UserControl
    {
        private enum CardState { NoData, Normal, Alarm, Fault, Plain }

        private class CardInfo
        {
            public Rectangle Rect;
            public bool IsComplexScreen;
            public string Address;
            public CardState State;
            public string Text;
        }

        private readonly object _dataObj = new object();
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        /// <summary>通信口 -> (SenderIndex-PortIndex-ConnectIndex -> 数据字典的键与数据)</summary>
        private readonly Dictionary<string, Dictionary<string, KeyValuePair<string, ScannerMonitorData>>> _monitorDataDic =
            new Dictionary<string, Dictionary<string, KeyValuePair<string, ScannerMonitorData>>>();
        private readonly List<CardInfo> _cardList = new List<CardInfo>();
        private readonly Label _statisticsLabel = new Label();
        private readonly ToolTip _toolTip = new ToolTip();
        private CardInfo _toolTipCard = null;
        private Hashtable _langTable = null;
        private int _curZoomRation = 40;
        private MonitorDisplayType _curType = MonitorDisplayType.SBStatus;

        public MarsScreenMonitorDataViewer(PhysicalDisplayInfo physicalScreenInfo)
        {
            this.DoubleBuffered = true;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            _statisticsLabel.Dock = DockStyle.Top;
            _statisticsLabel.AutoSize = false;
            _statisticsLabel.Height = 20;
            this.Controls.Add(_statisticsLabel);
            _toolTip.OwnerDraw = true;
            _toolTip.Popup += (s, e) => e.ToolTipSize = TextRenderer.MeasureText(_toolTip.GetToolTip(this), CustomToolTipFont) + new Size(6, 4);
            _toolTip.Draw += (s, e) =>
            {
                e.DrawBackground();
                e.DrawBorder();
                TextRenderer.DrawText(e.Graphics, e.ToolTipText, CustomToolTipFont, new Point(e.Bounds.X + 3, e.Bounds.Y + 2), Color.Black);
            };
            SetDisplayInfo(physicalScreenInfo);
        }

        #region 属性
        /// <summary>控件字体（统计行）</summary>
        public Font CtrlOfFormFont
        {
            get { return this.Font; }
            set { this.Font = value; }
        }

        public Font CustomToolTipFont { get; set; } = DefaultFont;

        /// <summary>简单屏和标准屏的卡上文字字体</summary>
        public Font SimpleOrStandardScreenFont { get; set; } = DefaultFont;

        /// <summary>复杂屏的卡上文字字体</summary>
        public Font ComplexScreenFont { get; set; } = DefaultFont;

        /// <summary>温度告警阈值（摄氏）：高于它为告警</summary>
        public float TempAlarmThreshold { get; set; } = 60;

        /// <summary>湿度告警阈值（%）：高于它为告警</summary>
        public float HumiAlarmThreshold { get; set; } = 60;

        public TemperatureType TempDisplayType { get; set; } = TemperatureType.Celsius;

        public ScanBdMonitoredParamUpdateInfo MCFanInfo { get; set; } = new ScanBdMonitoredParamUpdateInfo();

        public ScanBdMonitoredPowerInfo MCPowerInfo { get; set; } = new ScanBdMonitoredPowerInfo();

        /// <summary>电源页是否写出接收卡电压</summary>
        public bool IsDisplaySBValtage { get; set; } = true;

        /// <summary>缩放百分比：40 即按屏体像素的 40% 画</summary>
        public int CurZoomRation
        {
            get { return _curZoomRation; }
            set
            {
                _curZoomRation = value;
                RefreshDisplayAndStatisticsInfo();
            }
        }

        public MonitorDisplayType CurType
        {
            get { return _curType; }
            set { _curType = value; }
        }
        #endregion

        /// <summary>
        /// 更换屏体配置：已收到的监控数据保留（按通信口和卡地址对应），重新排布并刷新。A null display is ignored.
        /// </summary>
        public void SetDisplayInfo(PhysicalDisplayInfo physicalScreenInfo)
        {
            if (physicalScreenInfo == null)
            {
                return;
            }
            lock (_dataObj)
            {
                _physicalDisplayInfo = physicalScreenInfo;
            }
            RefreshDisplayAndStatisticsInfo();
        }

        public void UpdateLanguage(Hashtable langTable)
        {
            _langTable = langTable;
            RefreshDisplayAndStatisticsInfo();
        }

        /// <summary>
        /// 更新一个通信口的监控数据：dataDic 的键为监控数据的卡键，数据按自身的 SBRegionInfo 对应到卡；
        /// null 清除该口的数据（其卡显示为无数据）。Nothing is redrawn until RefreshDisplayAndStatisticsInfo.
        /// </summary>
        public void UpdateMonitorInfo(DateTime completeTime, string commPort, Dictionary<string, ScannerMonitorData> dataDic)
        {
            lock (_dataObj)
            {
                _monitorDataDic.Remove(commPort);
                if (dataDic == null)
                {
                    return;
                }
                Dictionary<string, KeyValuePair<string, ScannerMonitorData>> cardDic = new Dictionary<string, KeyValuePair<string, ScannerMonitorData>>();
                foreach (KeyValuePair<string, ScannerMonitorData> pair in dataDic)
                {
                    if (pair.Value != null && pair.Value.SBRegionInfo != null)
                    {
                        cardDic[GetCardAddr(pair.Value.SBRegionInfo)] = pair;
                    }
                }
                _monitorDataDic.Add(commPort, cardDic);
            }
        }

        /// <summary>
        /// 按当前显示类型重算每张卡的状态和统计，并重画。
        /// </summary>
        public void RefreshDisplayAndStatisticsInfo()
        {
            int[] counts = new int[5];
            Size areaSize = Size.Empty;
            lock (_dataObj)
            {
                _cardList.Clear();
                if (_physicalDisplayInfo != null && _physicalDisplayInfo.LedInfoDic != null)
                {
                    foreach (string commPort in _physicalDisplayInfo.LedInfoDic.Keys)
                    {
                        List<ILEDDisplayInfo> ledList = _physicalDisplayInfo.LedInfoDic[commPort];
                        for (int i = 0; ledList != null && i < ledList.Count; i++)
                        {
                            AddScreenCards(commPort, i, ledList[i]);
                        }
                    }
                }
                foreach (CardInfo card in _cardList)
                {
                    counts[(int)card.State]++;
                    areaSize.Width = Math.Max(areaSize.Width, card.Rect.Right);
                    areaSize.Height = Math.Max(areaSize.Height, card.Rect.Bottom);
                }
            }
            string text = GetLangText("Normal", "正常") + ": " + counts[(int)CardState.Normal] + "    "
                + GetLangText("Alarm", "告警") + ": " + counts[(int)CardState.Alarm] + "    "
                + GetLangText("Fault", "故障") + ": " + counts[(int)CardState.Fault] + "    "
                + GetLangText("NoData", "无数据") + ": " + counts[(int)CardState.NoData];
            Action update = () =>
            {
                _statisticsLabel.Text = text;
                this.AutoScrollMinSize = new Size(areaSize.Width, areaSize.Height + _statisticsLabel.Height);
                this.Invalidate();
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(update);
            }
            else
            {
                update();
            }
        }

        #region private
        private static string GetCardAddr(ScanBoardRegionInfo region)
        {
            return region.SenderIndex + "-" + region.PortIndex + "-" + region.ConnectIndex;
        }

        private string GetLangText(string key, string defaultText)
        {
            return _langTable == null ? defaultText : CustomTransform.GetLanguageStringDefault(key, _langTable, defaultText);
        }

        /// <summary>
        /// 一个屏的卡：位置相对于屏的左上角，屏组合时再加上该屏在组合中的位置。
        /// </summary>
        private void AddScreenCards(string commPort, int listIndex, ILEDDisplayInfo ledInfo)
        {
            if (ledInfo == null)
            {
                return;
            }
            Point screenPos = ledInfo.GetScreenPosition();
            Point offset = Point.Empty;
            SupperDisplayInfo combineInfo = _physicalDisplayInfo.ScreenCombineInfo;
            if (combineInfo != null && _physicalDisplayInfo.CurConfigLedInfoIndexDic != null
                && _physicalDisplayInfo.CurConfigLedInfoIndexDic.ContainsKey(commPort)
                && listIndex < _physicalDisplayInfo.CurConfigLedInfoIndexDic[commPort].Count)
            {
                byte screenIndex = _physicalDisplayInfo.CurConfigLedInfoIndexDic[commPort][listIndex];
                for (byte j = 0; j < combineInfo.ScreenCount; j++)
                {
                    if (combineInfo[j] != null && combineInfo[j].CommPortName == commPort && combineInfo[j].ScreenIndex == screenIndex)
                    {
                        offset = new Point(combineInfo[j].ScreenX, combineInfo[j].ScreenY);
                        break;
                    }
                }
            }
            Dictionary<string, KeyValuePair<string, ScannerMonitorData>> cardDic = null;
            _monitorDataDic.TryGetValue(commPort, out cardDic);
            for (int t = 0; t < ledInfo.ScannerCount; t++)
            {
                ScanBoardRegionInfo region = ledInfo[t];
                if (region == null || region.SenderIndex == Byte.MaxValue)
                {
                    continue;
                }
                CardInfo card = new CardInfo();
                card.Address = commPort + "-" + (region.SenderIndex + 1) + "-" + (region.PortIndex + 1) + "-" + (region.ConnectIndex + 1);
                card.IsComplexScreen = ledInfo.Type == LEDDisplyType.ComplexType;
                card.Rect = new Rectangle((region.X - screenPos.X + offset.X) * _curZoomRation / 100,
                    (region.Y - screenPos.Y + offset.Y) * _curZoomRation / 100 + _statisticsLabel.Height,
                    Math.Max(1, region.Width * _curZoomRation / 100), Math.Max(1, region.Height * _curZoomRation / 100));
                KeyValuePair<string, ScannerMonitorData> data;
                if (cardDic != null && cardDic.TryGetValue(GetCardAddr(region), out data))
                {
                    GetCardState(commPort + "-" + data.Key, data.Value, card);
                }
                _cardList.Add(card);
            }
        }

        /// <summary>
        /// 一张卡在当前显示类型下的状态和文字。onlyKey（通信口-卡键）用来查风扇和电源数目。
        /// </summary>
        private void GetCardState(string onlyKey, ScannerMonitorData data, CardInfo card)
        {
            card.State = CardState.NoData;
            switch (_curType)
            {
                case MonitorDisplayType.SBStatus:
                    if (data.WorkStatus == WorkStatusType.OK)
                    {
                        card.State = CardState.Normal;
                    }
                    else if (data.WorkStatus == WorkStatusType.Error || data.WorkStatus == WorkStatusType.SenderCardError)
                    {
                        card.State = CardState.Fault;
                    }
                    break;
                case MonitorDisplayType.MCStatus:
                    card.State = data.IsConnectMC ? CardState.Normal : CardState.NoData;
                    break;
                case MonitorDisplayType.Temperature:
                    if (data.TemperatureOfScanCard.IsValid)
                    {
                        float value = data.TemperatureOfScanCard.Value;
                        card.State = value > TempAlarmThreshold ? CardState.Alarm : CardState.Normal;
                        card.Text = GetMonitorColorAndValue.GetDisplayTempValueByCelsius(TempDisplayType, value).ToString("0.0")
                            + (TempDisplayType == TemperatureType.Fahrenheit ? CommonStaticValue.FahrenheitUnit : CommonStaticValue.CelsiusUnit);
                    }
                    break;
                case MonitorDisplayType.Humidity:
                    ValueInfo humidity = data.HumidityOfScanCard.IsValid ? data.HumidityOfScanCard : data.HumidityOfMonitorCard;
                    if (humidity.IsValid)
                    {
                        card.State = humidity.Value > HumiAlarmThreshold ? CardState.Alarm : CardState.Normal;
                        card.Text = humidity.Value.ToString("0") + "%";
                    }
                    break;
                case MonitorDisplayType.Smoke:
                    if (data.IsConnectMC && data.SmokeWarn.IsValid)
                    {
                        card.State = data.SmokeWarn.IsSmokeAlarm ? CardState.Alarm : CardState.Normal;
                    }
                    break;
                case MonitorDisplayType.Fan:
                    if (data.IsConnectMC)
                    {
                        card.State = GetBelowThresholdState(data.FanSpeedOfMonitorCardCollection,
                            GetMonitorColorAndValue.GetMonitorFanCnt(MCFanInfo, onlyKey), MCFanInfo.AlarmThreshold, card);
                    }
                    break;
                case MonitorDisplayType.Power:
                    if (data.IsConnectMC)
                    {
                        card.State = GetBelowThresholdState(data.VoltageOfMonitorCardCollection,
                            GetMonitorColorAndValue.GetMonitorPowerCnt(MCPowerInfo, onlyKey), MCPowerInfo.AlarmThreshold, card);
                    }
                    if (IsDisplaySBValtage && data.VoltageOfScanCard.IsValid)
                    {
                        card.Text = data.VoltageOfScanCard.Value.ToString("0.0") + "V";
                        if (card.State == CardState.NoData)
                        {
                            card.State = CardState.Normal;
                        }
                    }
                    break;
                default:
                    card.State = CardState.Plain;
                    break;
            }
        }

        /// <summary>
        /// 风扇转速或电源电压：前 count 个读数中有效且低于阈值的为告警；没有有效读数为无数据。文字为 告警数/数目。
        /// </summary>
        private static CardState GetBelowThresholdState(List<ValueInfo> values, uint count, float threshold, CardInfo card)
        {
            int validCnt = 0;
            int alarmCnt = 0;
            for (int i = 0; values != null && i < values.Count && i < count; i++)
            {
                if (!values[i].IsValid)
                {
                    continue;
                }
                validCnt++;
                if (values[i].Value < threshold)
                {
                    alarmCnt++;
                }
            }
            if (validCnt == 0)
            {
                return CardState.NoData;
            }
            card.Text = alarmCnt + "/" + count;
            return alarmCnt > 0 ? CardState.Alarm : CardState.Normal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
            lock (_dataObj)
            {
                foreach (CardInfo card in _cardList)
                {
                    Color color = card.State == CardState.Normal ? Color.LimeGreen
                        : card.State == CardState.Alarm ? Color.Orange
                        : card.State == CardState.Fault ? Color.Red
                        : card.State == CardState.Plain ? Color.White : Color.Gray;
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        e.Graphics.FillRectangle(brush, card.Rect);
                    }
                    e.Graphics.DrawRectangle(Pens.Black, card.Rect);
                    if (!string.IsNullOrEmpty(card.Text))
                    {
                        TextRenderer.DrawText(e.Graphics, card.Text, card.IsComplexScreen ? ComplexScreenFont : SimpleOrStandardScreenFont,
                            card.Rect, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point pt = new Point(e.X - this.AutoScrollPosition.X, e.Y - this.AutoScrollPosition.Y);
            CardInfo hit = null;
            lock (_dataObj)
            {
                hit = _cardList.Find(c => c.Rect.Contains(pt));
            }
            if (hit == _toolTipCard)
            {
                return;
            }
            _toolTipCard = hit;
            _toolTip.SetToolTip(this, hit == null ? null : hit.Address + (string.IsNullOrEmpty(hit.Text) ? "" : "  " + hit.Text));
        }
        #endregion
    }
}
