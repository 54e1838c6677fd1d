namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using MatrixLibrary;
    using Nova.Drawing;
    using Nova.Message.Common;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// 快速调整线单元：构造、字段与辅助方法（the piece of the form no file held; written from its
    /// callers in Form_AdjustLines.cs/.MouseHandlers.cs/.SaveHandlers.cs）。
    /// </summary>
    public partial class Form_AdjustLines : Form, ILCTFunctionForm
    {
        #region 字段

        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
        private Dictionary<string, SenderProperty> _allPortSenderPropDic = new Dictionary<string, SenderProperty>();
        private Dictionary<string, List<InputScreenInfo>> _screenInfo = new Dictionary<string, List<InputScreenInfo>>();
        private ExecSetAdjust execSetAdjust;
        private FontAdjuster _fontAdjuster;
        private Form_Processing _frmProcessing;
        private Form_DoubleClick frmDisplay;
        private Hashtable _hashtable;
        private string _languageFilePath = string.Empty;

        /// <summary>当前显示屏</summary>
        private InputScreenInfo info;
        private ScanBoardRegionInfo _scanBdInfo;
        private List<ScanBoardRegionInfo> _currentScanBoardInfoList = new List<ScanBoardRegionInfo>();
        private int _currentScreenID = -10;
        private bool _isUseExtendScreen;

        /// <summary>按模组调节时：显示的模组区域 → 所属箱体；模组区域 → 编号文字</summary>
        private Dictionary<ScanBoardRegionInfo, ScanBoardRegionInfo> baseTarget = new Dictionary<ScanBoardRegionInfo, ScanBoardRegionInfo>();
        private Dictionary<ScanBoardRegionInfo, string> numberDic = new Dictionary<ScanBoardRegionInfo, string>();

        /// <summary>位图坐标的箱体网格（DrawTopographyGraph 生成）与其按缩放后的显示坐标拷贝</summary>
        private List<ScanBoardGridInfo> _scanBoardGridInfoBase;
        private List<ScanBoardGridInfo> _scanBoardGridInfo;
        private List<SelectBordersInfo> _selectBordersList = new List<SelectBordersInfo>();
        private List<OutputCoefficientInfo> _coefficientsInfo = new List<OutputCoefficientInfo>();

        /// <summary>
        /// 当前调节系数（对角线为R、G、B系数，1为不调）。Every coefficient entry added holds this
        /// same matrix, so the slider and the fixed-point scaling at save reach all of them.
        /// </summary>
        private Matrix coefAdjust = new Matrix(3, 3);

        /// <summary>
        /// 绘图颜色（每行B、G、R）：0 箱体外框，1 角点，2 边线，3 箱体填充。The tree gives no values;
        /// the corner and edge greys are the 250 and 200 the callers pass for them.
        /// </summary>
        private double[,] rgbValus = new double[4, 3]
        {
            { 128, 128, 128 },
            { 250, 250, 250 },
            { 200, 200, 200 },
            { 60, 60, 60 },
        };

        private Bitmap _bmp;
        private Bitmap _displayBmp;
        private int bmpWidth;
        private int bmpHeight;
        private Size picsize = new Size(0, 0);
        private int oldWidth;
        private double zoomL = 1;
        private Graphics g;
        private Point start = new Point(0, 0);
        private Point end = new Point(0, 0);
        private bool blnDraw;
        private bool isPressCtrl;
        private bool _isDoubleClick;
        private bool _isDoubleSelectFirstPoint;
        private bool _isDoubleSelectSecondPoint;
        private bool _isClickDrawGraphic;
        private bool _isClosing;
        private List<string> _keyList = new List<string>();

        /// <summary>
        /// PLACEHOLDER: the key sequence that shows the factory buttons is not in the tree. Empty
        /// here, so typing never shows them.
        /// </summary>
        private readonly string KET = string.Empty;

        /// <summary>系数文件目录</summary>
        private string coefpathDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Coefficient");

        /// <summary>读箱体参数与视频源状态的结果（CompleteRequestScanBoardParamEvent 填写）</summary>
        private ScanBoardProperty scanBoardProp;
        private ChipType DriverChipType;
        private ScanType ScanType;
        private int gclkUnitCycle;
        private int partNumPerRef;
        private int refNumPerVs;
        private int FieldRate;
        private readonly object LightFieldLock = new object();

        private string str_Title = "Adjust lines";
        private string str_SaveOK = "Save succeeded.";
        private string str_SaveFalied = "Save failed.";
        private string str_RecoveryOK = "Recovery succeeded.";
        private string str_RecoveryFalied = "Recovery failed.";
        private string str_tipInfo = "";
        private string str_SaveToFlash = "Saving...";
        private string str_SaveToFactory = "Saving to factory area...";
        private string str_SaveToMerchant = "Saving to merchant area...";
        private string str_SaveToUser = "Saving to user area...";
        private string str_NoPort = "No port.";
        private string str_AddScreenFailed = "Adding the screen failed.";
        private string str_InvalidScreen = "Invalid screen.";
        private string str_PortNoScreen = "The port has no screen.";
        private string str_NoCoef = "No coefficient selected.";
        private string str_MainScreen = "Main screen";
        private string str_ExtendScreen = "Extended screen";
        private string str_GammaFaild = "Gamma operation failed.";
        private string str_SetModuleSize = "Set the module size.";
        private string str_ModuleSizeError = "The module size does not divide the cabinet size.";
        private string str_LockGraphic = "The graphic is locked.";

        private delegate void SaveToFlashAreaInfodele(object sendArea);
        private delegate void NoParasDelegate();
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);

        public event EventHandler SaveToFlashStart;
        public event EventHandler SaveToFlashEnd;

        #endregion

        public Form_AdjustLines()
        {
            InitializeComponent();
            coefAdjust[0, 0] = 1;
            coefAdjust[1, 1] = 1;
            coefAdjust[2, 2] = 1;
            frmDisplay = new Form_DoubleClick(SelectBorderType.TopBorder);
            this._fontAdjuster = new FontAdjuster();
            this._fontAdjuster.Attach(this);
        }

        public Form_AdjustLines(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic, Dictionary<string, SenderProperty> allPortSenderPropDic)
            : this()
        {
            _serverProxy = serverProxy;
            if (allPortSenderPropDic != null)
            {
                _allPortSenderPropDic = allPortSenderPropDic;
            }
            execSetAdjust = new ExecSetAdjust(_serverProxy);
            execSetAdjust.SetAdjustResultEvent += new ExecSetAdjust.SetAdjustHandler(execSetAdjust_SetAdjustResultEvent);
            execSetAdjust.GammaOperaterEvert += new ExecSetAdjust.GammaOperaterHandler(execSetAdjust_GammaOperaterEvert);
            if (allCommPortLedDisplayDic != null)
            {
                _allCommPortLedDisplayDic = allCommPortLedDisplayDic;
                ScreenDataChange(allCommPortLedDisplayDic);
            }
            UpdateLanguage();
        }

        /// <summary>各串口的显示屏（ScreenDataChange 由屏信息生成）</summary>
        public Dictionary<string, List<InputScreenInfo>> ScreenInfo
        {
            get { return _screenInfo; }
            set { _screenInfo = value; }
        }

        #region 辅助方法

        private void OnSaveToFlashStart(object sender, EventArgs args)
        {
            if (SaveToFlashStart != null)
            {
                SaveToFlashStart(sender, args);
            }
        }

        private void OnSaveToFlashEnd(object sender, EventArgs args)
        {
            if (SaveToFlashEnd != null)
            {
                SaveToFlashEnd(sender, args);
            }
        }

        /// <summary>
        /// 读硬件回复的处理：与 CompleteRequestScanBoardParamEvent 同一条链（按 Tag 分派）。
        /// </summary>
        private void CompleteRequestDriveTypeDealingEvent(object sender, CompletePackageRequestEventArgs e)
        {
            CompleteRequestScanBoardParamEvent(sender, e);
        }

        /// <summary>系数文件名：串口名_屏号.xml（冒号不能出现在文件名里）</summary>
        private string GetCoefFileName(string portName, string screenID)
        {
            return string.Format("{0}_{1}.xml", portName.Replace(":", "_"), screenID);
        }

        /// <summary>两个箱体是否同一个（同发送卡、网口、连接序号与区域）</summary>
        private bool CompareScanBoardRegionInfo(ScanBoardRegionInfo first, ScanBoardRegionInfo second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }
            return first.SenderIndex == second.SenderIndex && first.PortIndex == second.PortIndex
                && first.ConnectIndex == second.ConnectIndex
                && first.X == second.X && first.Y == second.Y
                && first.Width == second.Width && first.Height == second.Height;
        }

        /// <summary>
        /// 边/角在所属箱体（baseTarget）中的像素区域：角为单点，边不含两端角点。Same layout as the
        /// removal in DrawSelectedBorder.
        /// </summary>
        private static Rectangle GetBorderRectangle(ScanBoardRegionInfo scanBoard, ScanBoardRegionInfo tempScanBoard, SelectBorderType type)
        {
            int dx = scanBoard.X - tempScanBoard.X;
            int dy = scanBoard.Y - tempScanBoard.Y;
            switch (type)
            {
                case SelectBorderType.LeftTopPoint:
                    return new Rectangle(dx, dy, 1, 1);
                case SelectBorderType.RightTopPoint:
                    return new Rectangle(scanBoard.Width - 1 + dx, dy, 1, 1);
                case SelectBorderType.LeftBottomPoint:
                    return new Rectangle(dx, scanBoard.Height - 1 + dy, 1, 1);
                case SelectBorderType.RightBottomPoint:
                    return new Rectangle(scanBoard.Width - 1 + dx, scanBoard.Height - 1 + dy, 1, 1);
                case SelectBorderType.TopBorder:
                    return new Rectangle(1 + dx, dy, scanBoard.Width - 2, 1);
                case SelectBorderType.BottomBorder:
                    return new Rectangle(1 + dx, scanBoard.Height - 1 + dy, scanBoard.Width - 2, 1);
                case SelectBorderType.LeftBorder:
                    return new Rectangle(dx, 1 + dy, 1, scanBoard.Height - 2);
                default:
                    return new Rectangle(scanBoard.Width - 1 + dx, 1 + dy, 1, scanBoard.Height - 2);
            }
        }

        /// <summary>
        /// 添加校正系数。isPart false: the whole border/corner; true: only the lamps of selectDic
        /// (index along the border, 0 and length-1 are the corners, which are left to the corner
        /// entries). Each entry shares coefAdjust as its matrix.
        /// </summary>
        private void AddCoefficient(ScanBoardRegionInfo scanBoard, SelectBorderType type, bool isPart, Dictionary<int, SelectType> selectDic)
        {
            ScanBoardRegionInfo tempScanBoard = scanBoard;
            if (baseTarget.ContainsKey(scanBoard))
            {
                tempScanBoard = baseTarget[scanBoard];
            }
            Rectangle whole = GetBorderRectangle(scanBoard, tempScanBoard, type);
            List<Rectangle> rects = new List<Rectangle>();
            if (!isPart || selectDic == null)
            {
                rects.Add(whole);
            }
            else
            {
                bool vertical = type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder;
                int length = vertical ? scanBoard.Height : scanBoard.Width;
                foreach (int num in selectDic.Keys)
                {
                    if (num <= 0 || num >= length - 1)
                    {
                        continue;
                    }
                    rects.Add(vertical ? new Rectangle(whole.X, whole.Y + num - 1, 1, 1) : new Rectangle(whole.X + num - 1, whole.Y, 1, 1));
                }
            }
            foreach (Rectangle rect in rects)
            {
                OutputCoefficientInfo coef = new OutputCoefficientInfo();
                coef.CommPort = _commPortCur;
                coef.ScanBoardInfo = tempScanBoard;
                coef.Type = type;
                coef.RectangleInfo = rect;
                coef.MatrixValue = coefAdjust;
                _coefficientsInfo.Add(coef);
            }
        }

        /// <summary>
        /// 双击边线：打开灯点选择窗口。With OK, the chosen lamps get coefficients, the border is
        /// marked, and the end-corner flags tell the caller whether to add the corners too.
        /// </summary>
        private void DealDoubleClick(RectangleEX rect, int gray, SelectBorderType type, ScanBoardRegionInfo scanBoard)
        {
            _isDoubleSelectFirstPoint = false;
            _isDoubleSelectSecondPoint = false;
            if (frmDisplay != null && !frmDisplay.IsDisposed)
            {
                frmDisplay.Dispose();
            }
            frmDisplay = new Form_DoubleClick(type);
            frmDisplay.Type = type;
            frmDisplay.ScanBoard = scanBoard;
            frmDisplay.LanguageFilePath = _languageFilePath;
            if (frmDisplay.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Dictionary<int, SelectType> selectDic = frmDisplay.SelectDic;
            if (selectDic == null || selectDic.Count == 0)
            {
                return;
            }
            int length = (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder) ? scanBoard.Height : scanBoard.Width;
            _isDoubleSelectFirstPoint = selectDic.ContainsKey(0);
            _isDoubleSelectSecondPoint = selectDic.ContainsKey(length - 1);
            if (!rect.IsSelect)
            {
                rect.IsSelect = true;
                using (Graphics gg = Graphics.FromImage(_bmp))
                {
                    gg.FillRectangle(Brushes.Yellow, rect.Left, rect.Top, rect.Right - rect.Left + 1, rect.Bottom - rect.Top + 1);
                }
            }
            AddCoefficient(scanBoard, type, true, selectDic);
            pictureBox1.Image = _bmp;
            pictureBox1.Refresh();
        }

        /// <summary>
        /// 框选：选中显示坐标 leftTop..rightBottom 内的边线（勾选“行”取上下边，勾选“列”取左右边，
        /// 角点随之）。Each selection is drawn on the bitmap grid and kept in _selectBordersList.
        /// </summary>
        private void GetAllRectSelectBorders(Point leftTop, Point rightBottom)
        {
            if (_scanBoardGridInfo == null || _scanBoardGridInfoBase == null || info == null)
            {
                return;
            }
            Rectangle area = Rectangle.FromLTRB(leftTop.X, leftTop.Y, rightBottom.X, rightBottom.Y);
            for (int i = 0; i < _scanBoardGridInfo.Count && i < _scanBoardGridInfoBase.Count && i < info.ScanBoardInfoList.Count; i++)
            {
                ScanBoardGridInfo shown = _scanBoardGridInfo[i];
                ScanBoardGridInfo grid = _scanBoardGridInfoBase[i];
                List<KeyValuePair<SelectBorderType, RectangleEX[]>> parts = new List<KeyValuePair<SelectBorderType, RectangleEX[]>>();
                if (checkBox_Row.Checked)
                {
                    parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.TopBorder, new RectangleEX[] { shown.TopBorder, grid.TopBorder }));
                    parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.BottomBorder, new RectangleEX[] { shown.BottomBorder, grid.BottomBorder }));
                }
                if (checkBox_Col.Checked)
                {
                    parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.LeftBorder, new RectangleEX[] { shown.LeftBorder, grid.LeftBorder }));
                    parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.RightBorder, new RectangleEX[] { shown.RightBorder, grid.RightBorder }));
                }
                parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.LeftTopPoint, new RectangleEX[] { shown.LeftTopPoint, grid.LeftTopPoint }));
                parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.RightTopPoint, new RectangleEX[] { shown.RightTopPoint, grid.RightTopPoint }));
                parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.LeftBottomPoint, new RectangleEX[] { shown.LeftBottomPoint, grid.LeftBottomPoint }));
                parts.Add(new KeyValuePair<SelectBorderType, RectangleEX[]>(SelectBorderType.RightBottomPoint, new RectangleEX[] { shown.RightBottomPoint, grid.RightBottomPoint }));
                foreach (KeyValuePair<SelectBorderType, RectangleEX[]> part in parts)
                {
                    RectangleEX s = part.Value[0];
                    Rectangle r = Rectangle.FromLTRB(s.Left, s.Top, s.Right + 1, s.Bottom + 1);
                    if (!area.Contains(r) || part.Value[1].IsSelect)
                    {
                        continue;
                    }
                    DrawSelectedBorder(part.Value[1], 200, part.Key, info.ScanBoardInfoList[i]);
                    _selectBordersList.Add(new SelectBordersInfo(part.Value[1], info.ScanBoardInfoList[i], part.Key, i));
                }
            }
        }

        /// <summary>取消上一次框选的边线（再画一次即恢复底色并删掉系数）</summary>
        private void ClearLastselectBordersList()
        {
            foreach (SelectBordersInfo border in _selectBordersList)
            {
                if (border.RectTopograpy.IsSelect)
                {
                    DrawSelectedBorder(border.RectTopograpy, 200, border.BorderType, border.ScanbordRegion);
                }
            }
        }

        /// <summary>
        /// 滑块：位置40为系数1，每200步为1。The checked colour (white: all three) takes the new
        /// coefficient and the preview is redrawn.
        /// </summary>
        private void SlidersScroll(object sender, EventArgs e)
        {
            double coef = (colorSlider1.Value - 40) / 200.0 + 1;
            if (radioButton_white.Checked)
            {
                coefAdjust[0, 0] = coef;
                coefAdjust[1, 1] = coef;
                coefAdjust[2, 2] = coef;
            }
            else if (radioButton_Red.Checked)
            {
                coefAdjust[0, 0] = coef;
            }
            else if (radioButton_Green.Checked)
            {
                coefAdjust[1, 1] = coef;
            }
            else if (radioButton_blue.Checked)
            {
                coefAdjust[2, 2] = coef;
            }
            if (sender == colorSlider1 && _bmp != null && info != null)
            {
                DrawDisplayBmp(info, checkBox_ShowNum.Checked);
            }
        }

        /// <summary>
        /// 仿真显示：the grid bitmap with every selected marker in its grey times the current
        /// R/G/B coefficients; showNum false hides the cabinet numbers by filling their cells again.
        /// </summary>
        private void DrawDisplayBmp(InputScreenInfo screen, bool showNum)
        {
            if (_bmp == null || screen == null)
            {
                return;
            }
            Bitmap display = new Bitmap(_bmp);
            if (_scanBoardGridInfoBase != null)
            {
                foreach (ScanBoardGridInfo grid in _scanBoardGridInfoBase)
                {
                    PaintAdjusted(display, grid.LeftTopPoint, 1);
                    PaintAdjusted(display, grid.RightTopPoint, 1);
                    PaintAdjusted(display, grid.LeftBottomPoint, 1);
                    PaintAdjusted(display, grid.RightBottomPoint, 1);
                    PaintAdjusted(display, grid.TopBorder, 2);
                    PaintAdjusted(display, grid.BottomBorder, 2);
                    PaintAdjusted(display, grid.LeftBorder, 2);
                    PaintAdjusted(display, grid.RightBorder, 2);
                }
            }
            if (!showNum)
            {
                using (Graphics gg = Graphics.FromImage(display))
                using (SolidBrush fill = new SolidBrush(Color.FromArgb((int)rgbValus[3, 2], (int)rgbValus[3, 1], (int)rgbValus[3, 0])))
                using (Font font = new Font("宋体", 8))
                {
                    foreach (ScanBoardRegionInfo board in screen.ScanBoardInfoList)
                    {
                        string str = numberDic.ContainsKey(board) ? numberDic[board] : "0000";
                        Size size = TextRenderer.MeasureText(str, font);
                        float x = (float)(board.X - screen.ScreenPosition.X + board.Width / 2.0 - size.Width / 2.0);
                        float y = (float)(board.Y - screen.ScreenPosition.Y + board.Height / 2.0 - size.Height / 2.0);
                        gg.FillRectangle(fill, x, y, size.Width, size.Height);
                    }
                }
            }
            if (_displayBmp != null)
            {
                _displayBmp.Dispose();
            }
            _displayBmp = display;
            pictureBox1.Image = _displayBmp;
            pictureBox1.Refresh();
        }

        private void PaintAdjusted(Bitmap display, RectangleEX rect, int colorRow)
        {
            if (rect == null || !rect.IsSelect)
            {
                return;
            }
            Color c = Color.FromArgb(
                Clamp(rgbValus[colorRow, 2] * coefAdjust[0, 0]),
                Clamp(rgbValus[colorRow, 1] * coefAdjust[1, 1]),
                Clamp(rgbValus[colorRow, 0] * coefAdjust[2, 2]));
            for (int x = rect.Top; x <= rect.Bottom && x < display.Height; x++)
            {
                for (int y = rect.Left; y <= rect.Right && y < display.Width; y++)
                {
                    if (x >= 0 && y >= 0)
                    {
                        display.SetPixel(y, x, c);
                    }
                }
            }
        }

        private static int Clamp(double value)
        {
            return value < 0 ? 0 : (value > 255 ? 255 : (int)value);
        }

        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
                return;
            }
            if (_frmProcessing != null && !_frmProcessing.IsDisposed && _frmProcessing.Visible)
            {
                _frmProcessing.Close();
            }
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing();
            }
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.ShowProcessTextDialog(this, processText);
        }

        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
                return;
            }
            if (_frmProcessing != null)
            {
                _frmProcessing.Hide();
                _frmProcessing.Close();
                _frmProcessing.Dispose();
                _frmProcessing = null;
            }
        }

        #endregion
    }
}
