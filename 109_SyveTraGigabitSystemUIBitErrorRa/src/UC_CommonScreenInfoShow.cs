/*
 * A grid-layout control that draws each receiving card of one or more LED screens as a rectangle,
 * colours it from bit-error monitoring results and shows a hover tooltip with its location and
 * error count. AddCommonScreenScanBoardInfoList walks the displays, converts each card's region to
 * screen-relative coordinates and registers one grid per card, binding a ScanCarInfo to it.
 * Assigning ScanBitErrorRateList stores the latest results and repaints, after which DrawGrid and
 * the mouse-move handler merge those results into the bound info through CommonDatas. Tooltip
 * labels come from the table loaded by UpdateLanguage, read once in the Load handler, with Chinese
 * defaults otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Nova.Control;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using Nova.Resource.Language;
using System.Collections;
using SyveTra.GigabitSystem.BERDetection;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    /// <summary>
    /// Builds on the base layout's AddRectangularGrid, key indexer, grid mouse events, DrawPanel
    /// and DrawGrid override point; this class supplies the grids, their colours and the tooltip
    /// text.
    /// </summary>
    public class UC_CommonScreenInfoShow : RectangularGridLayout
    {
        /// <summary>
        /// 绘制显示屏外框画笔
        /// </summary>
        Pen _screenBoarderPen;

        /// <summary>
        /// 绘制自定义区域工具条,这里绘制屏状态、接收卡状态
        /// </summary>             
        Dictionary<string, RectangularGridInfo> _gridDic;                              

        /// <summary>
        /// 接口层扫到的扫描板的监控信息
        /// </summary>
        List<BitErrorRateRequestData> _scanBitErrorRateList = null;
        /// <summary>
        /// 错误信息开头
        /// </summary>
        readonly string NormalInfoBeginStr = ": >>>>";
        /// <summary>
        /// 严重错误信息开头
        /// </summary>
        readonly string SeriousErrorBeginStr = ":@@@@@@@@";
        /// <summary>
        /// 类私有成员变量开头
        /// </summary>
        readonly string NormalClassNameSeperate = "--";
        /// <summary>
        /// 错误信息的正常终结符
        /// </summary>
        readonly string NormalInfoEnd = "=====";
        /// <summary>
        /// 错误信息的严重错误终结符
        /// </summary>
        readonly string SeriousErrorInfEnd = "XXXXXX";
        /// <summary>
        /// 本类标记
        /// </summary>
        readonly string CLASS_NAME = "UC_OneScreenMonitorInfo";
        /// <summary>
        /// 具有通讯口和屏的标识符
        /// </summary>
        string _commPortScreenStr = "";
        /// <summary>
        /// 发送卡标识符
        /// </summary>
        string _senderIndexStr = "";
        /// <summary>
        /// 输出口标识符
        /// </summary>
        string _portIndexStr = "";
        /// <summary>
        /// 接收卡标识符
        /// </summary>
        string _scanBordIndex = "";
        /// <summary>
        /// 扫描板中行列名称的标识符
        /// </summary>
        string _rowColNameStr = "";
        /// <summary>
        /// 误码个数的标识符
        /// </summary>
        string _bitErrorCount = "";
        /// <summary>
        /// 未知
        /// </summary>
        string _unknown = "";
        /// <summary>
        /// 说明
        /// </summary>
        Size _proposedSize = Size.Empty;
        /// <summary>
        /// 鼠标移动显示信息提示框
        /// </summary>
        CustomToolTip _customToolTip = null;
        /// <summary>
        /// 语言文字文件所在具体路径
        /// </summary>
        string _langFileName = null;
        /// <summary>
        /// 当前语言 哈希表
        /// </summary>
        Hashtable _hashTable = null;

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CommonScreenInfoShow()
        {
            // InitializeComponent runs first so the Load handler is wired; InitNormalScreenInfo
            // then sets the styles, the border pen, the grid dictionary and the grid mouse
            // handlers.
            InitializeComponent();
            InitNormalScreenInfo();
        }

        #region 属性
        /// <summary>
        /// 扫到的扫描板的监控信息
        /// </summary>
        public List<BitErrorRateRequestData> ScanBitErrorRateList
        {
            get
            {
                return _scanBitErrorRateList; 
            }
            set
            {
                if (_scanBitErrorRateList == null)
                {
                    _scanBitErrorRateList = new List<BitErrorRateRequestData>();
                }
                // The reference is stored as given, null included; DrawGrid and the tooltip read
                // it again on every draw and hover.
                _scanBitErrorRateList = value;
                // Invalidating forces a repaint, so each grid's colour is recomputed from the new
                // list through DrawGrid.
                InvalidateDrawArea();
            }
        }

        /// <summary>
        /// 显示多少个单位长度对应的像素值
        /// </summary>
        /// <remarks>小于等于0时，不起作用</remarks>
        public override float LengthForOnePixel
        {
            set     // 属性的set方法
            {
                // These three overrides only forward to the base layout and add no behaviour of
                // their own.
                base.LengthForOnePixel = value;
            }
            get     // 属性的get方法
            {
                return base.LengthForOnePixel;
            }
        }

        /// <summary>
        /// 是否可以选取多个格子
        /// </summary>
        public override bool IsCanSelectMoreGrid
        {
            set     // 属性的set方法
            {
                base.IsCanSelectMoreGrid = value;
            }
            get     // 属性的get方法
            {
                return base.IsCanSelectMoreGrid;
            }
        }

        /// <summary>
        /// 是否可以选取格子
        /// </summary>
        public override bool IsCanSelect
        {
            set     // 属性的set方法
            {
                base.IsCanSelect = value;
            }
            get     // 属性的get方法
            {
                return base.IsCanSelect;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 添加格子，并绑定相应的信息对象
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="key"></param>
        /// <param name="customObj"></param>
        private void AddOneRectangleInfo(Rectangle rect, string key, IGridBiningObject customObj)
        {
            // Any exception while adding the grid is caught and logged as a normal Debug-level
            // message, so one failing card does not stop the calling loop from adding the rest.
            try
            {
                if (!_gridDic.ContainsKey(key))             // 当前集合不包含该格子的KEY值
                {
                    OutputDebugInfoStr(false, "绘制区域不包含该格子信息，key值为：" + key + "开始添加格子信息");
                    AddRectangularGrid(rect, key, true, customObj);
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(false, "添加格子信息时出现异常：" + ex.Message);
            }
        }


        /// <summary>
        /// 初始化正常屏
        /// </summary>
        private void InitNormalScreenInfo()
        {
            #region 给悬浮框赋值
            // One tooltip is created here and reused for every hover; the mouse-move handler
            // passes it a null list when no grid is under the pointer.
            _customToolTip = new CustomToolTip();
            this._customToolTip.Owner = this.ParentForm;
            _proposedSize = new Size(Int32.MaxValue, Int32.MaxValue);
            #endregion

            #region  设置绘图区域的颜色和格子的颜色

            // Black canvas with 1-pixel grid borders; DrawGrid sets each grid's own back colour on
            // every draw, so only the canvas and border settings come from here.
            DefaultStyle.BoardColor = Color.Black;
            DefaultStyle.BackColor = Color.Black;
            DefaultStyle.BoardWidth = 1;
            DefaultFocusStyle.GridFont = new Font("宋体", 12F, FontStyle.Regular);
            // The pen is owned by this control and released in Dispose.
            _screenBoarderPen = new Pen(Color.SpringGreen, 2);

            #endregion

            _gridDic = new Dictionary<string, RectangularGridInfo>();             // 初始化显示矩形集合

            #region 绑定鼠标双击和鼠标移动事件
            // Subscribed once per instance, since the constructor calls this method once.
            GridMouseDoubleClick += StatusRectangleLayout_GridMouseDoubleClick;
            GridMouseMove += StatusRectangleLayout_GridMouseMove;
            #endregion

        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusRectangleLayout_GridMouseMove(object sender, RectangularGridMouseEventArgs e)
        {
            // No grid under the pointer: clear the tooltip and stop.
            if (e.GridInfo == null)
            {
                _customToolTip.SetTipInfo(DrawPanel, null);
                return;
            }

            // Looks the grid up by key through the base indexer to reach its bound object; every
            // grid added by this class carries an IGridBiningObject, so the cast holds for them.
            RectangularGridInfo rectInfo = this[e.GridInfo.Key];
            IGridBiningObject obj = (IGridBiningObject)rectInfo.CustomObj;
            List<string> strList = null;
            // Only receiving-card grids update the tooltip; other grid types leave the current tip
            // unchanged.
            if (obj.Type == GridType.ScanBoardGird)
            {
                ScanBoardGridBindObj bindObj = (ScanBoardGridBindObj)obj;
                // The tooltip works on the object returned by Clone, and the monitoring merge
                // below writes into that object rather than into ScanBoardAndMonitorInfo directly.
                ScanCarInfo info = (ScanCarInfo)bindObj.ScanBoardAndMonitorInfo.Clone();

                if (info != null)
                {
                    if (info.ScanBordInfo != null)
                    {
                        strList = new List<string>();
                        // Indices are stored zero-based and shown one-based: a card with
                        // SenderIndex 0, PortIndex 2, ConnectIndex 5 at row 0, column 3 shows
                        // sender 1, port 3, card 6 and (1,4). This first line joins the port name,
                        // the screen word and the screen number.
                        strList.Add(info.CommPortName + "-" + _commPortScreenStr + (info.ScreenIndex + 1).ToString());
                        strList.Add(_senderIndexStr + ":" + (info.ScanBordInfo.SenderIndex + 1).ToString());
                        strList.Add(_portIndexStr + ":" + (info.ScanBordInfo.PortIndex + 1).ToString());
                        strList.Add(_scanBordIndex + ":" + (info.ScanBordInfo.ConnectIndex + 1).ToString());
                        strList.Add(_rowColNameStr + ":(" + (info.SBRowIndex + 1).ToString() + "," + (info.SBColIndex + 1).ToString() + ")");
                        // X, Y, W and H come from the grid's region, the screen-relative rectangle
                        // computed when the grid was added.
                        strList.Add("(X, Y):(" + e.GridInfo.Region.X.ToString() + "," + e.GridInfo.Region.Y.ToString() + ")");
                        strList.Add("(W, H):(" + e.GridInfo.Region.Width.ToString() + "," + e.GridInfo.Region.Height.ToString() + ")");

                        // 添加误码率个数
                        if (CommonDatas.IntegratedMonitoBitErrorRateDataForScanCarInfo(info, _scanBitErrorRateList) && info.MonitorData != null)
                        {
                            // The count is shown only when the merge reports success and monitor
                            // data is attached; in every other case the unknown text is used.
                            strList.Add(_bitErrorCount + ":" + info.MonitorData.BitErrorRate.ToString());
                        }
                        else
                        {
                            strList.Add(_bitErrorCount + ":" + _unknown);
                        }
                    }
                }
                // If ScanBordInfo was null, strList is still null here, so the tooltip receives no
                // lines.
                _customToolTip.SetTipInfo(DrawPanel, strList);
            }
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusRectangleLayout_GridMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
        }

        /// <summary>
        /// 绘制每个独立格子时执行
        /// </summary>
        /// <param name="drawZoonGraphic">缩放控件Graphic</param>
        /// <param name="curGird">当前格子</param>
        protected override void DrawGrid(Graphics drawZoonGraphic, RectangularGridInfo curGird)
        {
            if (curGird == null)
            {
                return;
            }

            IGridBiningObject obj = (IGridBiningObject)curGird.CustomObj;
            // Gray is the colour for any card whose monitoring data cannot be merged;
            // GetSBStatusColorAndStr may replace it through the ref argument.
            Color txtColor = Color.Gray;

            // 扫描板
            if (obj.Type == GridType.ScanBoardGird)
            {
                ScanBoardGridBindObj scanBdObj = (ScanBoardGridBindObj)obj;

                if (obj != null)
                {
                    // 集成监控数据
                    if (CommonDatas.IntegratedMonitoBitErrorRateDataForScanCarInfo(scanBdObj.ScanBoardAndMonitorInfo, _scanBitErrorRateList))
                    {
                        // The colour is chosen from the merged monitor data only when the merge
                        // succeeds.
                        GetMonitorColorAndValue.GetSBStatusColorAndStr(scanBdObj.ScanBoardAndMonitorInfo.MonitorData, ref txtColor);
                    }
                    // The style is set before base.DrawGrid runs so the base paints the grid in
                    // this colour.
                    curGird.Style.BackColor = txtColor;
                }

                // 绘制格子
                base.DrawGrid(drawZoonGraphic, curGird);

                // 没有监控数据的扫描板
                if (scanBdObj.ScanBoardAndMonitorInfo.MonitorData == null)
                {
                    curGird.Style.BackColor = Color.Red;
                    return;
                }

                RectangleF rectF = new RectangleF(curGird.DrawRegion.X + DefaultStyle.BoardWidth / 2,
                    curGird.DrawRegion.Y + DefaultStyle.BoardWidth / 2,(curGird.DrawRegion.Width - DefaultStyle.BoardWidth),
                    (curGird.DrawRegion.Height - DefaultStyle.BoardWidth));

                // 绘制屏外框
                if (obj.Type == GridType.ScreenGrid)
                {
                    ScreenGridBindObj screenGridObj = (ScreenGridBindObj)obj;
                    if (screenGridObj.ScreenIsValid == false)        // 当前屏状态异常
                    {
                        curGird.Style.BackColor = Color.Gray;
                        base.DrawGrid(drawZoonGraphic, curGird);
                    }
                    drawZoonGraphic.DrawRectangle(_screenBoarderPen,curGird.DrawRegion.X + _screenBoarderPen.Width/2,
                            curGird.DrawRegion.Y + _screenBoarderPen.Width/2, 
                            curGird.DrawRegion.Width - _screenBoarderPen.Width, 
                            curGird.DrawRegion.Height - _screenBoarderPen.Width);
                }
            }
        }

        /// <summary>
        /// 将错误的信息输出到相应的Debug窗口
        /// </summary>
        /// <param name="isSeriousError">错误信息的严重等级(TRUE表示非常严重)</param>
        /// <param name="info">错误信息</param>
        private void OutputDebugInfoStr(bool isSeriousError,string info)
        {
            string str = "";
            
            // 输出非常严重的错误
            if (isSeriousError == true)
            {
                // Serious messages go through Trace, which is kept in release builds. The text
                // reads app name, "--", the class tag, the level marker, the message and the end
                // marker, e.g. "<app>--UC_OneScreenMonitorInfo:@@@@@@@@textXXXXXX".
                str = System.AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr;
                Trace.WriteLine(str+info+SeriousErrorInfEnd);
            }

            // 输出普通错误
            if (isSeriousError == false)
            {
                // Normal messages use Debug.WriteLine, whose calls remain only in builds with
                // DEBUG defined, e.g. "<app>--UC_OneScreenMonitorInfo: >>>>text=====".
                str = System.AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr;
                Debug.WriteLine(str+info+NormalInfoEnd);
            }
             
        }

        /// <summary>
        /// 添加一标准屏的屏体相应的扫描板的信息，并对应到GRIDINFO中
        /// </summary>
        /// <param name="ledDis">要添加进去的LED屏信息</param>
        /// <param name="screenIndex">屏的类别</param>
        private void AddStandardScreenScanBoardInfoList(LEDDisplay ledDis, int screenIndex)
        {
            // 申明局部变量
            int i = 0;

            // 用设置后的对应的屏对象
            SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo ledInfo = 
                (SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo)ledDis.LedDisplayInfo;

            // 添加扫描板格子
            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo  scanBdInfo = null;       // 准备添加的

            // 绑定本地方法的对象
            ScanBoardGridBindObj scanBoardGridBindObj = null;


            // 屏的位置
            Point screenPos = ledDis.LedDisplayInfo.GetScreenPosition();
            // screenRect always starts at (0,0), so grids are placed relative to the screen's own
            // top-left corner; only its X and Y are used below.
            Rectangle screenRect = new Rectangle(0,0,ledDis.Width,ledDis.Heigh);          // 屏的大小

            // 格子信息
            Rectangle scanDrawRect;

            string commPortName = ledDis.ComeName;       // 接收卡出来的时候扫描板所在的屏的信息

            string key = null;

            // 计算屏扫描板数目 -- 标准屏中
            i += ledInfo.ScannerCount;

            // 添加全部的扫描板格子
            for (int rowIndex = 0; rowIndex < ledInfo.ScanBoardRows; rowIndex++)
            {
                // Rows are the outer loop and columns the inner, but the display indexer takes the
                // column first.
                for (int colIndex = 0; colIndex < ledInfo.ScanBoardCols; colIndex++)
                {
                    // 无扫描板的地方
                    if (ledInfo[colIndex,rowIndex] == null)
                    {
                        // Empty cells in the card matrix get no grid.
                        i--;
                        continue;
                    }

                    // 在扫描板集合中获取相应的数据
                    scanBdInfo = (SyveTra.GigabitSystem.Common.ScanBoardRegionInfo)ledInfo[colIndex,rowIndex].Clone();

                    // 发送卡端口号大于等于FF表示此扫描板在图形上不显示
                    if (scanBdInfo.SenderIndex == 0xFF)
                    {
                        // Such cards get no grid, so they are never drawn and never show a
                        // tooltip.
                        i--;
                        continue;
                    }

                    // 新格子的大小和位置
                    scanDrawRect = new Rectangle(scanBdInfo.X - screenPos.X + screenRect.X,
                                                 scanBdInfo.Y - screenPos.Y + screenRect.Y,
                                                 scanBdInfo.Width,
                                                 scanBdInfo.Height);

                    // The rectangle just computed is the card's region shifted by the screen
                    // position: a screen at (100, 50) with a card at (164, 50), 64×32, gives a
                    // grid at (64, 0), 64×32.
                    scanBoardGridBindObj = new ScanBoardGridBindObj();      // 初始化需要绑定的额外信息
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo = new ScanCarInfo();           // 初始化绑定的信息
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.CommPortName = commPortName;   // 初始化扫描板的通讯口名称
                    // The (byte) cast wraps screen indices above 255, e.g. 256 becomes 0.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScreenIndex = (byte)screenIndex;    // 初始化扫描板所在的屏的编号
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBColIndex = colIndex;         // 初始化扫描板所在屏的列
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBRowIndex = rowIndex;         // 初始化扫描板所在屏的行
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScanBordInfo = scanBdInfo;     // 初始化扫描板信息
                    // MonitorData starts null; DrawGrid and the tooltip test it only after calling
                    // the CommonDatas merge.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData = null;

                    // 初始化扫描板的大小和位置信息
                    key = scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBRectKey;

                    // 添加扫描板信息
                    AddOneRectangleInfo(scanDrawRect, key, scanBoardGridBindObj);
                }
            }
        }

        /// <summary>
        /// 添加一简单屏的屏体相应的扫描板的信息，并对应到GRIDINFO中
        /// </summary>
        /// <param name="ledDis">要添加进去的LED屏信息</param>
        /// <param name="screenIndex">屏的类别</param>
        private void AddSimpleScreenScanBoardInfoList(LEDDisplay ledDis, int screenIndex)
        {
            // 申明局部变量
            int i = 0;

            // 用设置后的对应的屏对象
            SyveTra.GigabitSystem.Common.SimpleLEDDisplayInfo ledInfo = 
                (SyveTra.GigabitSystem.Common.SimpleLEDDisplayInfo)ledDis.LedDisplayInfo;

            // 添加扫描板格子
            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo  scanBdInfo = null;       // 准备添加的

            // 绑定本地方法的对象
            ScanBoardGridBindObj scanBoardGridBindObj = null;


            // 屏的位置
            Point screenPos = ledDis.LedDisplayInfo.GetScreenPosition();
            // Same steps as the standard-screen version, but with the simple display's ScanBdRows
            // and ScanBdCols and without the 0xFF sender filter, so every non-empty cell gets a
            // grid.
            Rectangle screenRect = new Rectangle(0,0,ledDis.Width,ledDis.Heigh);          // 屏的大小

            // 格子信息
            Rectangle scanDrawRect;

            string commPortName = ledDis.ComeName;       // 接收卡出来的时候扫描板所在的屏的信息

            string key = null;

            // 计算屏扫描板数目
            i += ledInfo.ScannerCount;

            // 添加全部的扫描板格子
            for (int rowIndex = 0; rowIndex < ledInfo.ScanBdRows; rowIndex++)
            {
                // Column-first indexing, as for standard screens.
                for (int colIndex = 0; colIndex < ledInfo.ScanBdCols; colIndex++)
                {
                    // 无扫描板的地方
                    if (ledInfo[colIndex, rowIndex] == null)
                    {
                        i--;
                        continue;
                    }

                    // 在扫描板集合中获取相应的数据
                    scanBdInfo = (SyveTra.GigabitSystem.Common.ScanBoardRegionInfo)ledInfo[colIndex, rowIndex].Clone();

                    // 新格子的大小和位置
                    scanDrawRect = new Rectangle(scanBdInfo.X - screenPos.X + screenRect.X,
                                                 scanBdInfo.Y - screenPos.Y + screenRect.Y,
                                                 scanBdInfo.Width,
                                                 scanBdInfo.Height);

                    scanBoardGridBindObj = new ScanBoardGridBindObj();      // 初始化需要绑定的额外信息
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo = new ScanCarInfo();           // 初始化绑定的信息
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.CommPortName = commPortName;   // 初始化扫描板的通讯口名称
                    // Same byte cast as for standard screens, so indices above 255 wrap.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScreenIndex = (byte)screenIndex;    // 初始化扫描板所在的屏的编号
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBColIndex = colIndex;         // 初始化扫描板所在屏的列
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBRowIndex = rowIndex;         // 初始化扫描板所在屏的行
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScanBordInfo = scanBdInfo;     // 初始化扫描板信息
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData = null;

                    // 初始化扫描板的大小和位置信息
                    key = scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBRectKey;

                    // 添加扫描板信息
                    AddOneRectangleInfo(scanDrawRect, key, scanBoardGridBindObj);
                }
            }
        }

        /// <summary>
        /// 加载时初始化提示信息的文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_CommonScreenInfoShow_Load(object sender, EventArgs e)
        {
            // The Chinese fallback labels are used unless UpdateLanguage has run before Load.
            // WinForms raises Load once, before the control is first shown, so later
            // UpdateLanguage calls do not change the tooltip labels.
            if ((_hashTable == null) || (_langFileName == null))
            {
                _commPortScreenStr = "屏";
                _senderIndexStr = "发送卡";
                _portIndexStr = "输出口";
                _scanBordIndex = "接收卡";
                _rowColNameStr = "行,列";
                _bitErrorCount = "误码个数";
                _unknown = "未知";
            }
            else
            {
                // A tag missing from the table yields an empty string, so its tooltip line then
                // starts with just the colon.
                _commPortScreenStr = GetLanguageInfo("Screen");         // 获得对应的语言信息
                _senderIndexStr = GetLanguageInfo("Sender");
                _portIndexStr = GetLanguageInfo("Port");
                _scanBordIndex = GetLanguageInfo("Scanner");
                _rowColNameStr = GetLanguageInfo("RowColNameStr");
                _bitErrorCount = GetLanguageInfo("BitErrorCount");
                _unknown = GetLanguageInfo("Unknown");
            }
        }

        /// <summary>
        /// 取得相应的语言提示信息
        /// </summary>
        /// <param name="tag">要取得的语言信息TAG</param>
        /// <returns>语言提示信息</returns>
        string GetLanguageInfo(string tag)
        {
            string langInfoStr = string.Empty;

            // Keys are looked up in lower case, so the table must hold lower-case keys: tag
            // "Screen" is looked up as "screen".
            if ((_hashTable != null) &&
                       _hashTable.Contains(tag.ToLower()))
            {
                return (string)_hashTable[tag.ToLower()];
            }

            return langInfoStr;
        }

        /// <summary>
        ///  通用 --- 根据传进来的屏信息添加相应的扫描板至图形界面
        /// </summary>
        /// <param name="ledDisplayList">要添加的LED屏对象集合</param>
        /// <param name="screenIndex">屏所在的界面的顺序索引，区别界面</param>
        /// <param name="type">当前界面的类型</param>
        public void AddCommonScreenScanBoardInfoList(List<LEDDisplay> ledDisplayList, int screenIndex,ScreenType type)
        {

            // Every display in the list is added with the same screenIndex; a type other than
            // SimpleScreen or BigScreen adds nothing.
            foreach (LEDDisplay led in ledDisplayList)
            {
                // 简单屏的封装
                if (type == ScreenType.SimpleScreen)
                {
                    AddSimpleScreenScanBoardInfoList(led, screenIndex);
                }

                // 标准屏的封装
                if (type == ScreenType.BigScreen)
                {
                    AddStandardScreenScanBoardInfoList(led, screenIndex);
                }
            }
        }

        #endregion


        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="langFileName">资源文件路径</param>
        public void UpdateLanguage(string langFileName)
        {
            // 保存语言文件路径
            _langFileName = langFileName;
            // Only the table is read here; the tooltip labels are filled from it in the Load
            // handler.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_BitErrorRateDetection_String", out _hashTable);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The pen is disposed and nulled, so a repeated Dispose(true) does not dispose it
            // again.
            if (disposing && (_screenBoarderPen != null))
            {
                _screenBoarderPen.Dispose();
                _screenBoarderPen = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_CommonScreenInfoShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_CommonScreenInfoShow";
            this.Load += new System.EventHandler(this.UC_CommonScreenInfoShow_Load);
            this.ResumeLayout(false);

        }
    }
}
