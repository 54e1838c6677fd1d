using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.ColorGamutInfo;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Color = System.Drawing.Color;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 多批次调节向导页基类 (written for the build: the tree holds its pages, not the base; the
    /// members are the ones the pages and the window use). A page shows colours on the LED screen
    /// through a colour-zone window laid over the screen's part of the desktop (the sending card
    /// shows that part), writes a batch's 3x3 coefficients to the receiving cards of its areas
    /// (area operation SetAdjustMatrix: operation byte, area, then the nine values low byte
    /// first in the cards' order RedR, GreenR, BlueR, RedG, GreenG, BlueG, RedB, GreenB, BlueB)
    /// and switches the cards' correction. Batches are named in the window's shared data
    /// (Frm_MultiBatchControl.CommonData) and numbered by its CurrentBatchNum.
    /// </summary>
    public class UC_Master : UserControl
    {
        protected ILCTServerBaseProxy _serverProxy;
        protected Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        /// <summary>Set when a request the page waits for completes.</summary>
        protected AutoResetEvent _waitDBCompleteMetux = new AutoResetEvent(false);

        /// <summary>The batches the page currently shows.</summary>
        protected List<string> _batchViewNameList = new List<string>();

        /// <summary>Brightness (percent) the page shows colours at.</summary>
        protected int _bright = 100;

        /// <summary>The colour the page shows.</summary>
        protected Color currentDisColor = Color.Red;

        protected string strCurrentColorError = "当前调节超出范围，请重新调节！";
        protected string strConfirmText = "确认要恢复默认值吗？";
        protected string strMessageText = "提示";
        protected string strWarningText = "警告";

        private Frm_ColorZoneDisplay _zoneDisplay;
        private Form_Processing _processForm;

        /// <summary>The progress window whose ShowDialog is making it (not yet up).</summary>
        private Form_Processing _showingForm;
        private Hashtable _langTable;

        public UC_Master()
        {
            this.SelectedPortName = string.Empty;
            this.strSetRegionCoefNoEffectiveColorT = "样本名称:{0}调节效果不正常，请结合显示屏效果重新进行调节。";
        }

        #region 属性

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set { _allCommPortLedDisplayDic = value; }
        }

        public string SelectedPortName { get; set; }

        public CommonDataEx CommonDataEx { get; set; }

        public bool IsMultipleBatches { get; set; }

        public bool MultiBatchSwitch { get; set; }

        public string strSetRegionCoefNoEffectiveColorT { get; set; }

        #endregion

        #region 向导

        public virtual bool NextStep()
        {
            return true;
        }

        public virtual bool PreviousStep()
        {
            return true;
        }

        /// <summary>读取本页的语言文字（节 页名_String）。</summary>
        public virtual void UpLoadLan()
        {
            _langTable = null;
        }

        /// <summary>关闭本页打开的显示窗口与进度窗口。</summary>
        public virtual void CloseViewFrm()
        {
            CloseProcessForm();
            if (_zoneDisplay != null && !_zoneDisplay.IsDisposed)
            {
                _zoneDisplay.Close();
            }
            _zoneDisplay = null;
        }

        /// <summary>读平均系数完成（由读系数的页实现）。</summary>
        protected virtual void OnCompleteReadAverageMatrix(string areaID, bool readRes, List<WriteCoefficientInfo> readCoefAverMatrix)
        {
        }

        /// <summary>进度窗口的取消：关闭进度窗口。</summary>
        public virtual void _processForm_ExitEvent(object sender, EventArgs e)
        {
            CloseProcessForm();
        }

        #endregion

        #region 文字与消息框

        /// <summary>
        /// 本页的文字：语言文件中节“页类型名_String”的键（小写），没有时用默认文字。
        /// </summary>
        protected virtual string GetCustomMessage(string key, string defaultText)
        {
            if (_langTable == null)
            {
                string langFile = Frm_MultiBatchControl.CommonData != null ? Frm_MultiBatchControl.CommonData.LangFile : null;
                Hashtable table;
                _langTable = !string.IsNullOrEmpty(langFile) && MultiLanguageUtils.ReadLanguageResource(langFile, GetType().Name + "_String", out table) && table != null
                    ? table : new Hashtable();
            }
            string text = _langTable[key.ToLower()] as string;
            return string.IsNullOrEmpty(text) ? defaultText : text;
        }

        public DialogResult ShowCustomMessageBox(Form parent, string msg, string title = "", MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIconType icon = MessageBoxIconType.None)
        {
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new Func<DialogResult>(() => CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon)));
            }
            return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
        }

        /// <summary>以父窗体为所有者的提示框。</summary>
        protected DialogResult ShowmessageBox(string msg, MessageBoxButtons buttons)
        {
            return ShowCustomMessageBox(this.ParentForm, msg, "", buttons, MessageBoxIconType.Question);
        }

        /// <summary>帮助主题的编号（HelpLinkType 的顺序，从1开始）。</summary>
        protected int GetHelpLikIndex(HelpLinkType type)
        {
            return (int)type + 1;
        }

        /// <summary>
        /// 显示进度窗口（模态）；isShowCancel 时可以取消（触发 _processForm_ExitEvent）。CloseProcessForm
        /// 关闭它后才返回：调用方先启动工作线程，返回后再读工作的结果，工作（经 Invoke 回到本线程）在窗口的
        /// 消息循环里运行。
        /// </summary>
        protected void ShowProcessForm(string msg, bool isShowCancel)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => ShowProcessForm(msg, isShowCancel)));
                return;
            }
            CloseProcessForm();
            Form_Processing form = new Form_Processing();
            form.IsShowCancelButton = isShowCancel;
            form.ExitEvent += _processForm_ExitEvent;
            _processForm = form;
            _showingForm = form;
            // Up now: a close that came while ShowDialog was making it (the work runs in Mono's
            // message pumping there) ends it at once; ended before it is up, Mono's loop would wait
            // for ever.
            form.Shown += (s, e) =>
            {
                _showingForm = null;
                if (_processForm != form)
                {
                    EndProcessForm(form);
                }
            };
            form.ShowProcessTextDialog(this.ParentForm, msg);
            _showingForm = null;
            if (_processForm == form)
            {
                _processForm = null;
            }
            form.ExitEvent -= _processForm_ExitEvent;
            form.Dispose();
        }

        protected void CloseProcessForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(CloseProcessForm));
                return;
            }
            Form_Processing form = _processForm;
            _processForm = null;
            if (form != null && form != _showingForm)
            {
                EndProcessForm(form);
            }
        }

        /// <summary>
        /// Ends the modal window with its result and hides it; ShowProcessForm disposes it once its
        /// ShowDialog returns (Mono's Form drops WM_CLOSE to a form disabled under a message box, and
        /// a form disposed inside its own modal loop leaves that loop waiting).
        /// </summary>
        private static void EndProcessForm(Form_Processing form)
        {
            if (!form.IsDisposed)
            {
                form.DialogResult = DialogResult.Cancel;
                form.Hide();
            }
        }

        #endregion

        #region 批次与系数

        /// <summary>批次名对应的批次号；没有时返回-1。</summary>
        protected int GetCurrentBatchNameIndex(string batchName, SerializableDictionary<string, int> batchNum)
        {
            int index;
            return batchName != null && batchNum != null && batchNum.TryGetValue(batchName, out index) ? index : -1;
        }

        protected Coefficient CloneCoefficient(Coefficient coef)
        {
            Coefficient copy = coef;
            return copy;
        }

        /// <summary>目标批次的批次号（没有目标批次时为-1）。</summary>
        protected int GetTargetIndex()
        {
            CommonDataEx data = Frm_MultiBatchControl.CommonData;
            return GetCurrentBatchNameIndex(data.StrTargetBatchName, data.CurrentBatchNum);
        }

        /// <summary>
        /// 各批次的测量色域（按批次号）：批次页记下的红、绿、蓝的亮度与色坐标（BatchSData 中批次第一个区域的
        /// GunMPrecision，行 0、1、2；页面把同样的读数写到批次的每个区域）。有批次缺少测量值时返回false。
        /// </summary>
        protected bool SetMeasureCG(out Dictionary<int, CGamut> measureCG)
        {
            measureCG = new Dictionary<int, CGamut>();
            CommonDataEx data = Frm_MultiBatchControl.CommonData;
            foreach (KeyValuePair<string, int> batch in data.CurrentBatchNum)
            {
                List<BatchStateData> states;
                if (!data.BatchSData.TryGetValue(batch.Key, out states) || states == null || states.Count == 0
                    || states[0].GunMPrecision == null || states[0].GunMPrecision.Count < 3)
                {
                    return false;
                }
                List<GunMeasurementPrecision> gun = states[0].GunMPrecision;
                CGamut g = new CGamut();
                g.RedLum = gun[0].Lum; g.RedCx = gun[0].Cx; g.RedCy = gun[0].Cy;
                g.GreenLum = gun[1].Lum; g.GreenCx = gun[1].Cx; g.GreenCy = gun[1].Cy;
                g.BlueLum = gun[2].Lum; g.BlueCx = gun[2].Cx; g.BlueCy = gun[2].Cy;
                measureCG[batch.Value] = g;
            }
            return measureCG.Count > 0;
        }

        /// <summary>各批次屏上读出的系数（按批次号）。</summary>
        protected void SetScreenCoef(out Dictionary<int, Coefficient> screenCoef)
        {
            screenCoef = new Dictionary<int, Coefficient>();
            CommonDataEx data = Frm_MultiBatchControl.CommonData;
            foreach (KeyValuePair<string, Coefficient> coef in data.OriginalCoef)
            {
                int index = GetCurrentBatchNameIndex(coef.Key, data.CurrentBatchNum);
                if (index >= 0)
                {
                    screenCoef[index] = coef.Value;
                }
            }
        }

        /// <summary>将各批次（按批次号）的系数写到各自的区域。</summary>
        protected void UpdateCoefficientData(Dictionary<string, List<ScanBoardSelectedAreaInfo>> areas, SerializableDictionary<int, Coefficient> coefs)
        {
            if (areas == null || coefs == null)
            {
                return;
            }
            foreach (KeyValuePair<string, List<ScanBoardSelectedAreaInfo>> batch in areas)
            {
                int index = GetCurrentBatchNameIndex(batch.Key, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                if (coefs.ContainsKey(index))
                {
                    UpdateCoefficientDataByName(batch.Value, coefs[index], batch.Key);
                }
            }
        }

        /// <summary>将系数写到批次的区域（在批次所在的通讯口上）。</summary>
        protected void UpdateCoefficientDataByName(List<ScanBoardSelectedAreaInfo> areas, Coefficient coef, string batchName)
        {
            List<BatchStateData> states;
            string port = Frm_MultiBatchControl.CommonData.BatchSData.TryGetValue(batchName ?? string.Empty, out states) && states.Count > 0
                ? states[0].SerialPort : SelectedPortName;
            WriteAreaMatrix(port, areas, new int[] { coef.RedR, coef.GreenR, coef.BlueR, coef.RedG, coef.GreenG, coef.BlueG, coef.RedB, coef.GreenB, coef.BlueB });
        }

        /// <summary>
        /// 以区域操作 SetAdjustMatrix 把九个系数（卡的顺序）写到每个区域的每个矩形；返回是否都已发出。
        /// </summary>
        protected bool WriteAreaMatrix(string port, List<ScanBoardSelectedAreaInfo> areas, int[] hwOrderCoefs)
        {
            if (_serverProxy == null || areas == null || string.IsNullOrEmpty(port))
            {
                return false;
            }
            bool sent = true;
            foreach (ScanBoardSelectedAreaInfo area in areas)
            {
                foreach (Rectangle rect in area.SelectedRectInSB)
                {
                    byte[] data = new byte[41];
                    data[0] = (byte)AreaCoefsOperateType.SetAdjustMatrix;
                    int[] head = { rect.X, rect.Y, rect.Width, rect.Height };
                    for (int i = 0; i < head.Length; i++)
                    {
                        data[1 + 2 * i] = (byte)head[i];
                        data[2 + 2 * i] = (byte)(head[i] >> 8);
                    }
                    for (int i = 0; i < hwOrderCoefs.Length; i++)
                    {
                        int value = Math.Max(0, Math.Min(ushort.MaxValue, hwOrderCoefs[i]));
                        data[9 + 2 * i] = (byte)value;
                        data[10 + 2 * i] = (byte)(value >> 8);
                    }
                    PackageRequestWriteData request = TGProtocolParser.SetAreaCoefsOperate(port, area.ScanBoardInfo.SenderIndex, area.ScanBoardInfo.PortIndex,
                        area.ScanBoardInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetAdjustMatrix", false, data, null, CompleteWrite);
                    sent &= _serverProxy.SendRequestWriteData(request);
                }
            }
            return sent;
        }

        private void CompleteWrite(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request != null && (e.Request.PackResult != PackageResults.ok || e.Request.AckCode != 0))
            {
                SystemLogCtrl.Error(string.Format("{0}: {1} failed ({2}, ack {3})", GetType().Name, e.Request.Tag, e.Request.PackResult, e.Request.AckCode));
            }
        }

        /// <summary>打开或关闭各通讯口所有接收卡的校正。</summary>
        protected void SetHWCorrectionSwitchState(bool isOpen, CorrectType type)
        {
            if (_serverProxy == null || _allCommPortLedDisplayDic == null)
            {
                return;
            }
            foreach (string port in _allCommPortLedDisplayDic.Keys)
            {
                _serverProxy.SendRequestWriteData(TGProtocolParser.SetCorrectionOn(port, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionOn", false, isOpen, type, true, null, CompleteWrite));
            }
        }

        /// <summary>让各通讯口的接收卡从Flash重新载入系数。</summary>
        protected void ReLoadCoef(Dictionary<string, List<ILEDDisplayInfo>> ledDisplays)
        {
            if (_serverProxy == null || ledDisplays == null)
            {
                return;
            }
            foreach (string port in ledDisplays.Keys)
            {
                _serverProxy.SendRequestWriteData(TGProtocolParser.SetCoefficientReloadFromSpiFlash(port, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCoefficientReloadFromSpiFlash", false, 0, null, CompleteWrite));
            }
        }

        #endregion

        #region 打屏

        /// <summary>
        /// 把所选区域变为色块：不带边线时每个矩形一个色块，位置相对于屏的起点；带边线时所有矩形合为一个
        /// 色块，位置为绝对坐标。
        /// </summary>
        protected List<ColorZoneInfo> GetZoneInfos(Color color, List<ScanBoardSelectedAreaInfo> areas, Point startPoint, bool isShowZoneEdgeLine)
        {
            List<ColorZoneInfo> zones = new List<ColorZoneInfo>();
            Rectangle union = Rectangle.Empty;
            foreach (ScanBoardSelectedAreaInfo info in areas ?? new List<ScanBoardSelectedAreaInfo>())
            {
                foreach (Rectangle rect in info.SelectedRectInSB)
                {
                    Rectangle inScreen = new Rectangle(info.ScanBoardInfo.X - startPoint.X + rect.X, info.ScanBoardInfo.Y - startPoint.Y + rect.Y, rect.Width, rect.Height);
                    union = union.IsEmpty ? inScreen : Rectangle.Union(union, inScreen);
                    if (!isShowZoneEdgeLine)
                    {
                        zones.Add(NewZone(color, inScreen));
                    }
                }
            }
            if (isShowZoneEdgeLine && !union.IsEmpty)
            {
                ColorZoneInfo zone = NewZone(color, new Rectangle(union.X + startPoint.X, union.Y + startPoint.Y, union.Width, union.Height));
                zone.IsShowZoneEdgeLine = true;
                zone.EdgeLineColor = Color.Yellow;
                zone.EdgeLineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                zone.EdgeLineWidth = 2f;
                zones.Add(zone);
            }
            return zones;
        }

        private ColorZoneInfo NewZone(Color color, Rectangle rect)
        {
            ColorZoneInfo zone = new ColorZoneInfo();
            zone.Location = rect.Location;
            zone.Size = rect.Size;
            zone.DisplayMode = ZoneDisplayType.Color;
            zone.BrightPercent = _bright;
            zone.BackColor = color;
            return zone;
        }

        /// <summary>
        /// 在屏上显示色块：显示窗口盖住屏在桌面上的区域（起点、尺寸），底色为黑。起点相对于主显示器；
        /// isExtend（打屏位置为扩展显示器）时相对于第一个扩展显示器（没有时仍为主显示器）。
        /// </summary>
        protected void ShowScreenWithScreenInfo(bool isShow, Color color, List<ColorZoneInfo> zones, Point startPoint, Size size, bool isExtend = false)
        {
            if (!isShow)
            {
                HideScreen();
                return;
            }
            if (_zoneDisplay == null || _zoneDisplay.IsDisposed)
            {
                _zoneDisplay = new Frm_ColorZoneDisplay();
                _zoneDisplay.IsShowFrmEdge = false;
                _zoneDisplay.IsTopMast = true;
            }
            _zoneDisplay.ClearAllZone();
            foreach (ColorZoneInfo zone in zones)
            {
                if (zone.BackColor.IsEmpty)
                {
                    zone.BackColor = color;
                }
                _zoneDisplay.AddZone(zone);
            }
            if (!_zoneDisplay.Visible)
            {
                _zoneDisplay.Show();
            }
            Point origin = Screen.PrimaryScreen.Bounds.Location;
            foreach (Screen screen in Screen.AllScreens)
            {
                if (isExtend && !screen.Primary)
                {
                    origin = screen.Bounds.Location;
                    break;
                }
            }
            _zoneDisplay.Location = new Point(origin.X + startPoint.X, origin.Y + startPoint.Y);
            _zoneDisplay.Size = size;
        }

        /// <summary>
        /// 在所选区域显示颜色（亮度为本页亮度）；isShowEdge 时另画所选区域的边线；isExtend 时打屏位置
        /// 为扩展显示器。
        /// </summary>
        protected void DisplayScreen(bool isShow, Color color, List<ScanBoardSelectedAreaInfo> areas, Point startPoint, Size size,
            bool isShowEdge = false, bool isExtend = false)
        {
            List<ColorZoneInfo> zones = GetZoneInfos(color, areas, startPoint, false);
            if (isShowEdge)
            {
                foreach (ColorZoneInfo edge in GetZoneInfos(color, areas, startPoint, true))
                {
                    edge.Location = new Point(edge.Location.X - startPoint.X, edge.Location.Y - startPoint.Y);
                    zones.Add(edge);
                }
            }
            ShowScreenWithScreenInfo(isShow, color, zones, startPoint, size, isExtend);
        }

        /// <summary>在所列批次的区域显示颜色（亮度 bright）。</summary>
        protected void DisplayListByBatchNames(bool isShow, List<string> batchNames, Color color, int bright, bool isShowEdge, bool isExtend)
        {
            CommonDataEx data = Frm_MultiBatchControl.CommonData;
            List<ScanBoardSelectedAreaInfo> areas = new List<ScanBoardSelectedAreaInfo>();
            Point start = Point.Empty;
            Size size = Size.Empty;
            foreach (string name in batchNames ?? new List<string>())
            {
                List<ScanBoardSelectedAreaInfo> batchAreas;
                List<BatchStateData> states;
                if (name != null && data.ListSelectAreaInfo.TryGetValue(name, out batchAreas))
                {
                    areas.AddRange(batchAreas);
                }
                if (name != null && data.BatchSData.TryGetValue(name, out states) && states.Count > 0)
                {
                    start = states[0].AllScreenStartPoint;
                    size = states[0].AllScreenSize;
                }
            }
            _bright = bright;
            DisplayScreen(isShow, color, areas, start, size, isShowEdge, isExtend);
        }

        /// <summary>显示窗口是否正在显示。</summary>
        protected bool IsFormShow()
        {
            return _zoneDisplay != null && !_zoneDisplay.IsDisposed && _zoneDisplay.Visible;
        }

        protected virtual void HideScreen()
        {
            if (_zoneDisplay != null && !_zoneDisplay.IsDisposed)
            {
                _zoneDisplay.Hide();
            }
        }

        /// <summary>关闭所有单色显示（屏回到原画面）。</summary>
        protected void CloseAllDisplay()
        {
            HideScreen();
        }

        #endregion
    }
}
