/*
 * Lets a user pick a region on an LED screen through a hosted scan-board selection control, and
 * checks that region against regions already stored in batch dictionaries before passing it on.
 * Before showing the form, callers set BatchSData or UsingBatchCoefObj, AddType, the port, the
 * screen index and optionally a preset rectangle. The Load handler pushes these into the inner
 * control, applies font and language, and then subscribes to the control's area-change event,
 * which keeps _currentList up to date and is forwarded through FrmSelSBAreaInfoChangedEvent. The
 * add button compares the selection with stored batches on the same port and screen. Only when no
 * overlap is found does it raise GetSelectRegionEvent and report the handler's IsOk. Escape
 * toggles a hide-view check box that raises HideDisplayEvent, and the closing paths raise
 * CloseScreenFormEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.Xml.Serialization;
using Nova.Correct.ColorGamutInfo;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 获取选区
    /// </summary>
    public partial class Frm_ScreenAreaAcquirer : System.Windows.Forms.Form, ILCTFunctionForm
    {
        #region 字段
        #region 委托声明
        /// <summary>
        /// 关闭窗体的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="isClose">是否关闭窗体</param>
        public delegate void CloseScreenFormHandler(object sender, bool isClose);
        /// <summary>
        /// 隐藏显示屏画面的事件
        /// </summary>
        /// <param name="isShow">是否显示</param>
        public delegate void HideDisplayEventHandler(bool isShow);
        /// <summary>
        /// 获取选框颜色区域事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        public delegate void GetSelectRegionHandler(object sender, SelectRegionInfoArgs e);
        #endregion

        #region 事件声明
        /// <summary>
        /// 获取选框颜色区域
        /// </summary>
        public event GetSelectRegionHandler GetSelectRegionEvent;

        /// <summary>
        /// Raised with the inner control's sender and arguments each time the selected scan-board
        /// areas change, but not while the Load handler is setting up the control. After raising
        /// it, the form takes the focus back so that Escape keeps reaching its key handler.
        /// </summary>
        public event SelSBAreaInfoChangedEventHandler FrmSelSBAreaInfoChangedEvent;

        /// <summary>
        /// 隐藏整张屏幕，使下层的窗体可见
        /// </summary>
        public event HideDisplayEventHandler HideDisplayEvent;

        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        public event CloseScreenFormHandler CloseScreenFormEvent;
        #endregion
        /// <summary>
        /// 批次信息字典集
        /// </summary>
        private SerializableDictionary<string, List<BatchStateData>> _batchSData = new SerializableDictionary<string, List<BatchStateData>>();

        /// <summary>
        /// 使用校正的系数对象集
        /// </summary>
        private SerializableDictionary<string, List<BatchSAreaScanBoard>> _usingBatchCoefObj = new SerializableDictionary<string, List<BatchSAreaScanBoard>>();

        /// <summary>
        /// 添加类型
        /// </summary>
        private AddType _addType = AddType.BatchSetting;

        /// <summary>
        /// 是否有选择区域
        /// </summary>
        private bool _isExist = false;
        /// <summary>
        /// 起始选择顶点横坐标
        /// </summary>
        private int _selectStartX;
        /// <summary>
        /// 起始选择顶点纵坐标
        /// </summary>
        private int _selectStartY;
        /// <summary>
        /// 选区宽
        /// </summary>
        private int _selectWidth;
        /// <summary>
        /// 选区高
        /// </summary>
        private int _selectHeight;

        /// <summary>
        /// 当前选中screenbd
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _currentList = new List<ScanBoardSelectedAreaInfo>();

        /// <summary>
        /// 初始点
        /// </summary>
        private Point _selectedPoint;
        /// <summary>
        /// 大小
        /// </summary>
        private Size _selectedSize;

        #region 多语言
        /// <summary>
        /// 当前选择区域已经被选择
        /// </summary>
        private string strRepeadArea = "当前选中区域已经被选择,请重新选择区域。";

        /// <summary>
        /// Format of the conflict message: {0} receives the dictionary key of the clashing batch,
        /// and {1} to {4} receive its StartX, StartY, SelectWidth and SelectHeight without its
        /// AllScreenStartPoint offset. A replacement read from the language file may reorder these,
        /// but an index above {4} makes string.Format throw, and the catch in the add handler then
        /// drops the click without any message.
        /// </summary>
        private string strRepeadBatchInfo = "\r\n重复批次信息:批次名称:{0},X:{1},Y:{2},W:{3},H:{4}";

        /// <summary>
        /// 添加成功
        /// </summary>
        private string strAddSuccess = "添加成功";

        /// <summary>
        /// 添加失败
        /// </summary>
        private string strAddFail = "添加失败";

        /// <summary>
        /// 请选择区域
        /// </summary>
        private string strSelectRegion = "请选择区域！";
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_ScreenAreaAcquirer()
        {
            InitializeComponent();

            // The default constructor only hooks the region-changed event, whose handler has an
            // empty body. The area-change subscription that fills _currentList is made later, in
            // the Load handler.
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedRegionsChangedEvent += new SelectedRegionsChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelectedRegionsChangedEvent);
        }

        /// <summary>
        /// 构造函数根据传入的字符对按钮文字修改
        /// </summary>
        /// <param name="btnOKText">确认按钮</param>
        /// <param name="btnCancelText">取消按钮</param>
        public Frm_ScreenAreaAcquirer(string btnOKText, string btnCancelText)
        {
            InitializeComponent();
            // Only the cancel button's text is replaced here. That button closes the dialog with a
            // Cancel result.
            crystalButton_cancel.Text = btnCancelText;
            // This constructor subscribes to area changes right away. The Load handler removes and
            // re-adds the same handler, so the form still ends up with exactly one subscription.
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent += new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
        }
        #endregion 构造函数
        /// <summary>
        /// 批次信息字典
        /// </summary>
        public SerializableDictionary<string, List<BatchStateData>> BatchSData
        {
            // Replaces the whole dictionary. The add handler reads it when the button is clicked,
            // so it must be assigned before the user adds a region under AddType.BatchSetting.
            // Each key is reported as the batch name in the conflict message.
            set { _batchSData = value; }
            get { return _batchSData; }
        }

        /// <summary>
        /// 使用校正的系数对象集
        /// </summary>
        public SerializableDictionary<string, List<BatchSAreaScanBoard>> UsingBatchCoefObj
        {
            // Read by the add handler under AddType.UsingAdjustCoef. Each entry's BatchStateData
            // supplies the screen index, serial port and rectangle used in the overlap test.
            set { _usingBatchCoefObj = value; }
            get { return _usingBatchCoefObj; }
        }

        /// <summary>
        /// 添加类型
        /// </summary>
        public AddType AddType
        {
            // Chooses which dictionary the add handler checks: BatchSetting uses BatchSData and
            // UsingAdjustCoef uses UsingBatchCoefObj. None and UsingIntData skip the overlap test
            // entirely.
            set { _addType = value; }
            get { return _addType; }
        }

        /// <summary>
        /// 起始选择顶点横坐标
        /// </summary>
        public int SelectStartX
        {
            set
            {
                _selectStartX = value;
                // Each of the four setters recomputes _isExist from the sum of all four values, so
                // they can be set in any order. Example: X 0, Y 0, W 64, H 32 gives 96, so the
                // flag is true and Load copies the rectangle into the inner control. With all four
                // at zero the flag stays false and the inner selection is left as it is.
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
            get { return _selectStartX; }
        }

        /// <summary>
        /// 起始选择顶点纵坐标
        /// </summary>
        public int SelectStartY
        {
            set
            {
                _selectStartY = value;
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
            get { return _selectStartY; }
        }

        /// <summary>
        /// 选区宽
        /// </summary>
        public int SelectWidth
        {
            set
            {
                _selectWidth = value;
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
            get { return _selectWidth; }
        }

        /// <summary>
        /// 选区高
        /// </summary>
        public int SelectHeight
        {
            set
            {
                _selectHeight = value;
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
            get { return _selectHeight; }
        }

        /// <summary>
        /// 通讯端口名称
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public string SelectedPortName
        {
            // Stored on the inner control. The add handler reads it back both to filter batches by
            // SerialPort and as the key into
            // Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.
            set { uC_ScreenAreaAcquirer_Exmplor.SelectedPortName = value; }
            get { return uC_ScreenAreaAcquirer_Exmplor.SelectedPortName; }
        }

        /// <summary>
        /// 服务器代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // Write-only. The proxy is handed straight to the inner control, and this form keeps
            // no copy.
            set { uC_ScreenAreaAcquirer_Exmplor.ServerProxy = value; }
        }

        /// <summary>
        /// 设置所有com下的显示屏集合
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            // Goes only to the inner control. When the add handler resolves a screen position, it
            // looks up Frm_MultiBatchControl.CommonData's dictionary instead of this one.
            set { uC_ScreenAreaAcquirer_Exmplor.AllCommPortLedDisplayDic = value; }
        }

        /// <summary>
        /// 设置选中的初始点位置
        /// </summary>
        public Point SelectedPoint
        {
            set { _selectedPoint = value; }
        }

        /// <summary>
        /// 设置选中的区域大小
        /// </summary>
        public Size SelectedSize
        {
            set { _selectedSize = value; }
        }

        /// <summary>
        /// 当前显示的显示屏序号
        /// </summary>
        public int CurrentScreenIndex
        {
            set
            {
                // The value is kept only until Load applies it to the inner control, while the
                // getter always reads the inner control's current index. Setting it after Load
                // therefore does not change the shown screen, and reading it can return a
                // different number from the one set.
                _currentScreenIndex = value;
            }
            get
            {
                return uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex;
            }
        }

        /// <summary>
        /// 当前显示屏名称
        /// </summary>
        public string CurrentScreenName
        {
            get { return uC_ScreenAreaAcquirer_Exmplor.CurrentScreenName; }
        }

        /// <summary>
        /// 设置groupBox的标题端口名称显示
        /// </summary>
        public string GroupBoxPortName
        {
            set { uC_ScreenAreaAcquirer_Exmplor.GroupBoxPortName = value; }
        }

        /// <summary>
        /// 设置groupBox的标题序号对应的屏体名称显示
        /// </summary>
        public string GroupBoxScreenName
        {
            set { uC_ScreenAreaAcquirer_Exmplor.GroupBoxScreenName = value; }
        }

        public string ScreenDisplayText
        {
            set { uC_ScreenAreaAcquirer_Exmplor.ScreenDisplayText = value; }
        }

        public List<ScanBoardSelectedAreaInfo> AllSBSelectedAreaInfo
        {
            get
            {
                // Returns the inner control's own collection, which is separate from the
                // _currentList field that the add handler checks.
                return uC_ScreenAreaAcquirer_Exmplor.AllSBSelectedAreaInfo;
            }
        }
        /// <summary>
        /// Screen index handed in before the form loads. Only the Load handler reads it.
        /// </summary>
        private int _currentScreenIndex;

        private void UC_ScreenAreaAcquirer_scanBDSelect_SelectedRegionsChangedEvent(object sender, SelectedRegionsChangedEventArgs args)
        {

        }

        /// <summary>
        /// 被选择区域面积发生改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            // The list is stored even during loading, so the add handler always sees the latest
            // areas. Only the forwarding to FrmSelSBAreaInfoChangedEvent is held back while
            // isLoadData is set.
            _currentList = args.SelSBAreaInfoList;
            if (isLoadData) return;
            if (FrmSelSBAreaInfoChangedEvent != null)
            {
                FrmSelSBAreaInfoChangedEvent(sender, args);
                // Focus returns to the form only when a subscriber exists, that is, after the
                // event has actually been raised.
                Focus();
            }
        }



        /// <summary>
        /// Setup runs in a fixed order: screen mode, screen index, preset rectangle, font,
        /// language, and finally the area-change subscription. Any exception is swallowed, so the
        /// form still shows even if a step fails partway.
        /// </summary>
        private void Frm_ScreenAreaAcquirer_Load(object sender, EventArgs e)
        {
            // With key preview on, the form's KeyPress handler sees Escape before the focused
            // child control does.
            KeyPreview = true;
            try
            {
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SetScreenOperationMode(ScreenOperationMode.Bright);
                // Set before the screen index and rectangle are pushed, so that area-change events
                // caused by this setup are not forwarded to subscribers.
                isLoadData = true;
                // The screen index is applied before the preset rectangle, so the pixel
                // coordinates below are set on the screen that will be shown.
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = _currentScreenIndex;
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.IsCtrlUse = false;
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.EnableFullScreenMode(false);
                // The preset rectangle is copied only when at least one of the four values made
                // _isExist true; otherwise the inner control keeps its own selection.
                if (_isExist)
                {
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartX = _selectStartX;
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartY = _selectStartY;
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelWidth = _selectWidth;
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelHeight = _selectHeight;
                }
                KeyPreview = true;
                // Font and language come from the shared Frm_MultiBatchControl.CommonData, not
                // from the caller.
                UpdateFont(Frm_MultiBatchControl.CommonData.CurrentFont);
                UpdateLanguage(Frm_MultiBatchControl.CommonData.LangFile, string.Empty);
                // Cleared before the subscription below, so events from user actions after loading
                // are forwarded again.
                isLoadData = false;
                // Removing the handler before adding it keeps one subscription whichever
                // constructor ran. Removing a handler that is not attached has no effect on a C#
                // event.
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent -= new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent += new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
            }
            catch (Exception)
            {
            }
        }

        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            // Detaches first, so area changes raised while the form closes no longer reach this
            // form's handler.
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent -= new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);

            // Subscribers are told to close with true before the dialog result is set to Cancel
            // and the form closes.
            CloseScreenFormEvent?.Invoke(this, true);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            // Raises the same close notification as the cancel path but ends the dialog with an OK
            // result.
            CloseScreenFormEvent?.Invoke(this, true);
            DialogResult = DialogResult.OK;
            Close();


        }

        /// <summary>
        /// 添加核查
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void crystalButton_AddRegion_Click(object sender, EventArgs e)
        {
            // Any exception in the checks, the screen-position lookup or the subscriber ends the
            // click with no message. A port missing from the shared display dictionary is one such
            // case.
            try
            {
                // The arguments start with the inner control's pixel rectangle. CurrentList is
                // filled in only on the paths below that assign it.
                SelectRegionInfoArgs curInfoArgs = new SelectRegionInfoArgs();
                //选中区域的x
                curInfoArgs.SelectedPixelStartX = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartX;
                //选中区域的y
                curInfoArgs.SelectedPixelStartY = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartY;
                //选中区域的w
                curInfoArgs.SelectedPixelWidth = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelWidth;
                //选中区域的h
                curInfoArgs.SelectedPixelHeight = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelHeight;
                //显示屏的序号
                int curScreenIndex = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex;
                //选中的串口信息
                string curPortName = uC_ScreenAreaAcquirer_Exmplor.SelectedPortName;

                // In colour-area mode the check uses the pixel rectangle, so the list is cleared
                // to steer every branch below onto its rectangle path. The field stays null until
                // the inner control raises its next area-change event.
                if (uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurSelectType == UC_ScreenAreaAcquirer.AreaSelectType.ColorArea)
                {
                    _currentList = null;
                }
                else
                {
                    // Every other selection mode needs at least one selected scan-board area;
                    // otherwise the user is prompted and nothing is added.
                    if (_currentList.Count == 0)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, strSelectRegion);
                        return;
                    }
                }
                //批次设置
                if (_addType == AddType.BatchSetting)
                {
                    #region 批次设置
                    // First pass: rejects the new region when any of its corners lies inside a
                    // stored batch on the same screen. The null-or-empty test means the pixel
                    // rectangle is used here, and the scan-board union zone otherwise.
                    if (_currentList == null || _currentList.Count == 0)
                    {
                        //判断是否是重复区域但是小于重复区域
                        foreach (string key in _batchSData.Keys)
                        {
                            bool isRepeat = false;
                            //遍历每一个批次信息
                            //选择的方格是否和已经选择的进行了切割
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                // Batches on another screen index or another serial port can never
                                // clash, so they are skipped.
                                if (_batchSData[key][i].ScreenIndex != curScreenIndex
                                    || _batchSData[key][i].SerialPort != curPortName)
                                {
                                    continue;
                                }

                                // The four clauses test the new selection's top-left, bottom-left,
                                // top-right and bottom-right corners against the batch's inclusive
                                // bounds. Example: a batch at AllScreenStartPoint (0,0) with
                                // StartX 120, StartY 0, width 64 and height 32 covers columns 120
                                // to 183 and rows 0 to 31. A selection starting at (150,10) has
                                // its top-left corner inside, so it is refused.
                                if ((curInfoArgs.SelectedPixelStartX >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && curInfoArgs.SelectedPixelStartX <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && curInfoArgs.SelectedPixelStartY <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                    ||
                                    (curInfoArgs.SelectedPixelStartX >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && curInfoArgs.SelectedPixelStartX <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                    ||
                                    (curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && curInfoArgs.SelectedPixelStartY <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                    ||
                                    (curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1))
                                {
                                    isRepeat = true;
                                    // The message names the first clashing batch found. Dictionary
                                    // key order and list order decide which batch that is when
                                    // several clash.
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                        strRepeadArea + "\r\n " +
                                        string.Format(strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY, _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight));
                                    // Leaving here means GetSelectRegionEvent is not raised, and
                                    // the form stays open whatever the multi-select box says.
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // In scan-board mode the subscriber receives the area list itself as well
                        // as the pixel rectangle.
                        curInfoArgs.CurrentList = _currentList;
                        // With the edge-line flag set, GetZoneInfos returns at most one zone: the
                        // union of all selected rectangles, located in the same absolute
                        // coordinates as AllScreenStartPoint plus StartX. The screen position
                        // comes from the shared dictionary entry for the selected port at the
                        // inner control's screen index.
                        List<ColorZoneInfo> zoneInfos = GetZoneInfos(Color.White, curInfoArgs.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][CurrentScreenIndex].GetScreenPosition(), true);
                        foreach (string key in _batchSData.Keys)
                        {
                            bool isRepeat = false;
                            //遍历每一个批次信息
                            //选择的方格是否和已经选择的进行了切割
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                // If the union is empty, every batch is skipped, so this pass can
                                // find no conflict.
                                if (_batchSData[key][i].ScreenIndex != curScreenIndex
                                    || _batchSData[key][i].SerialPort != curPortName||zoneInfos.Count<=0)
                                {
                                    continue;
                                }

                                // The same four-corner test as the rectangle path, applied to the
                                // union zone's Location and Size.
                                if ((zoneInfos[0].Location.X >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && zoneInfos[0].Location.X <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && zoneInfos[0].Location.Y >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && zoneInfos[0].Location.Y <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                    ||
                                    (zoneInfos[0].Location.X >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && zoneInfos[0].Location.X <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                    ||
                                    (zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && zoneInfos[0].Location.Y >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && zoneInfos[0].Location.Y <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                    ||
                                    (zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX
                                    && zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1))
                                {
                                    isRepeat = true;
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                        strRepeadArea + "\r\n " +
                                       string.Format(strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY, _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight));
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }

                    }

                    //已有批次的顶点是否落在选择区域内
                    if (_currentList == null || _currentList.Count == 0)
                    {
                        // Reached only when the first pass found nothing, because that pass
                        // returns on the first conflict.
                        foreach (string key in _batchSData.Keys)
                        {
                            bool isRepeat = false;
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                if (_batchSData[key][i].ScreenIndex != curScreenIndex
                                    || _batchSData[key][i].SerialPort != curPortName)
                                {
                                    continue;
                                }

                                // Inclusive edges of the stored batch. Example:
                                // AllScreenStartPoint.X 0, StartX 120 and SelectWidth 64 give left
                                // 120 and right 183.
                                int left = _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX;
                                int top = _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY;
                                int right = left + _batchSData[key][i].SelectWidth - 1;
                                int bottom = top + _batchSData[key][i].SelectHeight - 1;
                                // Second pass with the roles swapped: rejects when any corner of
                                // an existing batch lies inside the new selection. This catches a
                                // new selection that wholly encloses an existing batch, where none
                                // of its own corners falls inside the batch and the first pass
                                // lets it through. Example: batch columns 120 to 183 and new
                                // selection columns 100 to 299 on the same rows; the batch's
                                // top-left corner is inside the selection, so the add is refused.
                                // It also rejects two rectangles that cross without either holding
                                // a corner of the other.
                                if (!CheckPointIsIn(left, top, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight)
                                    || !CheckPointIsIn(left, bottom, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight)
                                    || !CheckPointIsIn(right, top, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight)
                                    || !CheckPointIsIn(right, bottom, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight)
                                    || (left < curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth && right >= curInfoArgs.SelectedPixelStartX
                                    && top < curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight && bottom >= curInfoArgs.SelectedPixelStartY))
                                {
                                    isRepeat = true;
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                        strRepeadArea + "\r\n " +
                                        string.Format(strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY, _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight));
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        curInfoArgs.CurrentList = _currentList;
                        // The same union zone is built again from the unchanged list, so both
                        // passes compare against identical bounds.
                        List<ColorZoneInfo> zoneInfos = GetZoneInfos(Color.White, curInfoArgs.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][CurrentScreenIndex].GetScreenPosition(), true);
                        foreach (string key in _batchSData.Keys)
                        {
                            bool isRepeat = false;
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                if (_batchSData[key][i].ScreenIndex != curScreenIndex
                                    || _batchSData[key][i].SerialPort != curPortName||zoneInfos.Count<=0)
                                {
                                    continue;
                                }

                                int left = _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX;
                                int top = _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY;
                                int right = left + _batchSData[key][i].SelectWidth - 1;
                                int bottom = top + _batchSData[key][i].SelectHeight - 1;
                                // Because CheckPointIsIn returns false for a point inside, each
                                // negated call is true when that corner of the stored batch lies
                                // within the union zone. Unlike the rectangle path above, this
                                // branch applies only the four corner tests, with no separate
                                // crossing test.
                                if (!CheckPointIsIn(left, top, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height)
                                    || !CheckPointIsIn(left, bottom, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height)
                                    || !CheckPointIsIn(right, top, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height)
                                    || !CheckPointIsIn(right, bottom, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height))
                                {
                                    isRepeat = true;
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                        strRepeadArea + "\r\n " +
                                        string.Format(strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY, _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight));
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }
                    }

                    #endregion
                }
                //使用校正系数
                else if (_addType == AddType.UsingAdjustCoef)
                {
                    // The coefficient mode repeats both passes of the batch mode. The only
                    // difference is that each stored rectangle, port and screen index are read
                    // through the entry's BatchStateData.
                    if (_currentList == null || _currentList.Count == 0)
                    {
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool isRepeat = false;
                            //遍历每一个批次信息
                            //选择的方格是否和已经选择的进行了切割
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                // Entries are filtered by the screen index and serial port stored
                                // in their BatchStateData.
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex != curScreenIndex
                                    || _usingBatchCoefObj[key][i].BatchStateData.SerialPort != curPortName)
                                {
                                    continue;
                                }

                                // Same corner order as the batch mode: the new region's top-left,
                                // bottom-left, top-right and bottom-right are each tested against
                                // the entry's inclusive bounds.
                                if ((curInfoArgs.SelectedPixelStartX >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && curInfoArgs.SelectedPixelStartX <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && curInfoArgs.SelectedPixelStartY <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                    ||
                                    (curInfoArgs.SelectedPixelStartX >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && curInfoArgs.SelectedPixelStartX <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                    ||
                                    (curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && curInfoArgs.SelectedPixelStartY <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                    ||
                                    (curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && curInfoArgs.SelectedPixelStartX + curInfoArgs.SelectedPixelWidth - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && curInfoArgs.SelectedPixelStartY + curInfoArgs.SelectedPixelHeight - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1))
                                {
                                    isRepeat = true;
                                    // The reported offsets and size come from the entry's
                                    // BatchStateData, again without the AllScreenStartPoint
                                    // offset.
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                        strRepeadArea + "\r\n " +
                                        string.Format(strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY, _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight));
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        curInfoArgs.CurrentList = _currentList;
                        // Builds the same single union zone in absolute coordinates that the batch
                        // mode uses.
                        List<ColorZoneInfo> zoneInfos = GetZoneInfos(Color.White, curInfoArgs.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][CurrentScreenIndex].GetScreenPosition(), true);
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool isRepeat = false;
                            //遍历每一个批次信息
                            //选择的方格是否和已经选择的进行了切割
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                // An empty union makes every entry skip, so no conflict can be
                                // reported in this pass.
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex != curScreenIndex
                                    || _usingBatchCoefObj[key][i].BatchStateData.SerialPort != curPortName||zoneInfos.Count<=0)
                                {
                                    continue;
                                }
                                if ((zoneInfos[0].Location.X >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && zoneInfos[0].Location.X <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && zoneInfos[0].Location.Y >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && zoneInfos[0].Location.Y <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                    ||
                                    (zoneInfos[0].Location.X >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && zoneInfos[0].Location.X <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                    ||
                                    (zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && zoneInfos[0].Location.Y >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && zoneInfos[0].Location.Y <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                    ||
                                    (zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX
                                    && zoneInfos[0].Location.X + zoneInfos[0].Size.Width - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY
                                    && zoneInfos[0].Location.Y + zoneInfos[0].Size.Height - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1))
                                {
                                    isRepeat = true;
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                strRepeadArea + "\r\n " +
                                               string.Format(strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY, _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight));
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }

                    }

                    //已有批次的顶点是否落在选择区域内
                    if (_currentList == null || _currentList.Count == 0)
                    {
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool isRepeat = false;
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex != curScreenIndex
                                    || _usingBatchCoefObj[key][i].BatchStateData.SerialPort != curPortName)
                                {
                                    continue;
                                }

                                // Inclusive edges of the stored entry, derived the same way as in
                                // the batch mode.
                                int left = _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX;
                                int top = _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY;
                                int right = left + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1;
                                int bottom = top + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1;
                                // Rejects when any corner of the stored entry falls inside the
                                // pixel selection. Only the four corner tests are applied here.
                                if (!CheckPointIsIn(left, top, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight)
                                    || !CheckPointIsIn(left, bottom, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight)
                                    || !CheckPointIsIn(right, top, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight)
                                    || !CheckPointIsIn(right, bottom, curInfoArgs.SelectedPixelStartX, curInfoArgs.SelectedPixelStartY, curInfoArgs.SelectedPixelWidth, curInfoArgs.SelectedPixelHeight))
                                {
                                    isRepeat = true;
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                        strRepeadArea + "\r\n " +
                                        string.Format(strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY, _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight));
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        curInfoArgs.CurrentList = _currentList;
                        // Rebuilt from the same list, so it equals the zone used in the first
                        // pass.
                        List<ColorZoneInfo> zoneInfos = GetZoneInfos(Color.White, curInfoArgs.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][CurrentScreenIndex].GetScreenPosition(), true);
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool isRepeat = false;
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex != curScreenIndex
                                    || _usingBatchCoefObj[key][i].BatchStateData.SerialPort != curPortName||zoneInfos.Count<=0)
                                {
                                    continue;
                                }

                                int left = _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX;
                                int top = _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY;
                                int right = left + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1;
                                int bottom = top + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1;
                                // Rejects when any corner of the stored entry falls inside the
                                // union zone.
                                if (!CheckPointIsIn(left, top, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height)
                                    || !CheckPointIsIn(left, bottom, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height)
                                    || !CheckPointIsIn(right, top, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height)
                                    || !CheckPointIsIn(right, bottom, zoneInfos[0].Location.X, zoneInfos[0].Location.Y, zoneInfos[0].Size.Width, zoneInfos[0].Size.Height))
                                {
                                    isRepeat = true;
                                    CustomMessageBox.ShowCustomMessageBox(this,
                                        strRepeadArea + "\r\n " +
                                        string.Format(strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY, _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight));
                                    return;
                                }
                            }
                            if (isRepeat)
                            {
                                return;
                            }
                        }
                    }


                }

                // With no overlap check, the current list is passed on as it stands; in
                // colour-area mode that is null.
                if (_addType == AddType.None)
                {
                    //无冲突时，进行分割
                    curInfoArgs.CurrentList = _currentList;
                }

                //无冲突
                if (GetSelectRegionEvent != null)
                {
                    // The subscriber decides whether the region is really added and reports it
                    // through IsOk. If nobody subscribes, no message appears and the method goes
                    // straight on to the close decision.
                    GetSelectRegionEvent(sender, curInfoArgs);
                    if (curInfoArgs.IsOk)
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, strAddSuccess);
                    else
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, strAddFail);
                    // Focus returns to the form after the top-most message, so Escape keeps
                    // reaching its key handler.
                    Focus();
                }
                //区域多选
                if (checkBox_MultiSelect.Checked)
                {
                    return;
                }
                //关闭执行关闭
                CloseScreenFormEvent?.Invoke(this, true);
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The result is inverted relative to the name: false means the point lies inside the
        /// rectangle, and true means it lies outside. Callers negate it to detect containment.
        /// </summary>
        private bool CheckPointIsIn(int x, int y, int rx, int ry, int rw, int rh)
        {

            // Bounds are half-open, which matches the inclusive width-minus-one edges used
            // elsewhere. Example: rx 100 and rw 200 cover x 100 to 299, so x 299 is inside and x
            // 300 is outside.
            if (x >= rx && x < rx + rw
                && y >= ry && y < ry + rh)
            {
                return false;
            }
            return true;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // A bare Ctrl modifier is not treated as a command key; it goes on through normal key
            // processing.
            if (keyData == Keys.Control)
            {
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // 17 is the value of Keys.ControlKey. Returning false skips the form's own key preview
            // for that key, so with KeyPreview on the Ctrl key is not routed to the form's key
            // events.
            if ((int)m.WParam == 17)
                return false;
            return base.ProcessKeyPreview(ref m);
        }


        private void Frm_ScreenAreaAcquirer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Escape, character 27, is handled; every other key falls through untouched.
            switch (e.KeyChar)
            {
                //Esc键显示或隐藏
                case (char)27:
                    Debug.WriteLine("QZ --- 按下ESC");
                    // Changing Checked from code does not raise Click, so the click handler is
                    // called directly to send the hide or show request.
                    checkBox_HideView.Checked = !checkBox_HideView.Checked;
                    checkBox_HideView_Click(sender, e);
                    // The check-box handler moves focus to the check box, so focus is moved back
                    // to the form here.
                    Focus();
                    break;
            }
        }


        private void checkBox_HideView_Click(object sender, EventArgs e)
        {
            checkBox_HideView.Focus();
            // The flag is inverted: a checked box sends false, asking subscribers to hide the
            // screen image.
            HideDisplayEvent?.Invoke(!checkBox_HideView.Checked);
        }

        /// <summary>
        /// 获取所有选择的区域
        /// </summary>
        /// <param name="selectPoint"></param>
        /// <param name="selectSize"></param>
        // ReSharper disable once InconsistentNaming
        public void AllSelectedRectangle(out Point selectPoint, out Size selectSize)
        {
            // Both outputs come straight from the inner control's combined selection. This form
            // computes nothing itself.
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.GetAllSelectedRectangle(out selectPoint, out selectSize);
        }

        /// <summary>
        /// 显示在最前段
        /// </summary>
        public void IsVisibleScreen()
        {
            // Delegates fully to the hosted control.
            uC_ScreenAreaAcquirer_Exmplor.IsVisibleScreen();
        }

        #region 多语言

        #region Implementation of ILCTFunctionForm

        /// <summary>
        /// 改变字体
        /// </summary>
        /// <param name="windowFont">字体</param>
        /// <returns>true =成功</returns>
        public bool UpdateFont(Font windowFont)
        {
            // Always returns true. Failures inside the font adjuster are not checked here.
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        /// <summary>
        /// 改变多语言
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">由外部传入srv的语言文件名</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // The correction-config section is read from a sibling file whose name has
            // "Frm_MultiBatchControl" replaced by "Correction". It is applied before the form's
            // own section.
            MultiLanguageUtils.UpdateLanguage(langFileName.Replace("Frm_MultiBatchControl", "Correction"), "Frm_CorrectionConfig", this);
            Hashtable uCCorrectHashtable;
            MultiLanguageUtils.ReadLanguageResource(langFileName.Replace("Frm_MultiBatchControl", "Correction"), "Frm_CorrectionConfig_String", out uCCorrectHashtable);
            // The inner scan-board control gets its strings from that correction table, not from
            // this form's table.
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.UpdateLanguage(uCCorrectHashtable, null);

            // Applied after the correction section, using the unchanged file name and this form's
            // own section name.
            MultiLanguageUtils.UpdateLanguage(langFileName, "Frm_ScreenAreaAcquirer", this);
            Hashtable strLanguageHashtable;
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ScreenAreaAcquirer_String", out strLanguageHashtable);

            // Keys are looked up in lower case. A missing table or key keeps the current text, so
            // the built-in Chinese defaults remain when a language file lacks an entry.
            if (strLanguageHashtable != null && strLanguageHashtable.Contains("strRepeadArea".ToLower()))
            {
                strRepeadArea = (string)strLanguageHashtable["strRepeadArea".ToLower()];
            }
            if (strLanguageHashtable != null && strLanguageHashtable.Contains("strRepeadBatchInfo".ToLower()))
            {
                strRepeadBatchInfo = (string)strLanguageHashtable["strRepeadBatchInfo".ToLower()];
            }
            if (strLanguageHashtable != null && strLanguageHashtable.Contains("strAddSuccess".ToLower()))
            {
                strAddSuccess = (string)strLanguageHashtable["strAddSuccess".ToLower()];
            }
            if (strLanguageHashtable != null && strLanguageHashtable.Contains("strAddFail".ToLower()))
            {
                strAddFail = (string)strLanguageHashtable["strAddFail".ToLower()];
            }
            if (strLanguageHashtable != null && strLanguageHashtable.Contains("strSelectRegion".ToLower()))
            {
                strSelectRegion = (string)strLanguageHashtable["strSelectRegion".ToLower()];
            }

            // Always returns true, even when neither resource table could be read.
            return true;
        }

        #endregion

        #endregion


        #region 显示区域颜色
        /// <summary>
        /// Converts selected scan-board rectangles into display zones. With the edge-line flag set,
        /// it builds one dashed yellow zone for the union of all rectangles, in absolute
        /// coordinates. Without the flag, it builds one zone per rectangle at coordinates relative
        /// to StartPoint.
        /// </summary>
        protected List<ColorZoneInfo> GetZoneInfos(Color color, List<ScanBoardSelectedAreaInfo> allSBSelectedAreaInfo, Point StartPoint, bool IsShowZoneEdgeLine)
        {
            List<ColorZoneInfo> cardZoneInfos = new List<ColorZoneInfo>();

            if (IsShowZoneEdgeLine)
            {
                ColorZoneInfo colorZoneInfo = new ColorZoneInfo();
                Rectangle unionRect = new Rectangle();
                Rectangle currentRect = new Rectangle();
                // The first rectangle seeds the union because Rectangle.Union with the default
                // empty rectangle at (0,0) would stretch the result to include the origin.
                bool isNullRect = true;

                int minX = 100000, minY = 100000;
                foreach (ScanBoardSelectedAreaInfo sbAreaInfo in allSBSelectedAreaInfo)
                {
                    foreach (Rectangle rect in sbAreaInfo.SelectedRectInSB)
                    {
                        minX = Math.Min(minX, sbAreaInfo.ScanBoardInfo.X - StartPoint.X + rect.X);
                        minY = Math.Min(minY, sbAreaInfo.ScanBoardInfo.Y - StartPoint.Y + rect.Y);

                        currentRect = rect;
                        // Each rectangle inside a scan board is shifted by the board's position
                        // and made relative to StartPoint. Example: board X 256, rect X 10 and
                        // StartPoint X 200 give 66.
                        currentRect.X = sbAreaInfo.ScanBoardInfo.X - StartPoint.X + rect.X;
                        currentRect.Y = sbAreaInfo.ScanBoardInfo.Y - StartPoint.Y + rect.Y;
                        if (isNullRect)
                        {
                            unionRect = currentRect;
                            isNullRect = false;
                        }
                        else
                        {
                            // The union is the smallest rectangle that covers every selected
                            // piece, so gaps between pieces count as covered.
                            unionRect = Rectangle.Union(unionRect, currentRect);
                        }
                    }

                }
                // An all-zero union, for example when no rectangles were passed, yields an empty
                // list. Callers treat that as nothing to compare.
                if (unionRect.X + unionRect.Y + unionRect.Width + unionRect.Height == 0)
                {
                    return cardZoneInfos;
                }
                // Only this single combined zone gets a dashed edge line. The per-rectangle zones
                // below only record that the flag is off.
                colorZoneInfo.IsShowZoneEdgeLine = IsShowZoneEdgeLine;
                colorZoneInfo.EdgeLineColor = Color.Yellow;
                colorZoneInfo.EdgeLineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                colorZoneInfo.EdgeLineWidth = 2;
                // StartPoint is added back, so the location is absolute. Continuing the example,
                // 66 plus 200 gives 266, the frame in which stored batches are compared.
                colorZoneInfo.Location = new Point(unionRect.X + StartPoint.X, unionRect.Y + StartPoint.Y);
                colorZoneInfo.Size = new Size(unionRect.Width, unionRect.Height);
                colorZoneInfo.DisplayMode = ZoneDisplayType.Normal;
                // Both branches draw their zones at half brightness in the requested colour.
                colorZoneInfo.BrightPercent = 50;
                colorZoneInfo.BackColor = color;
                cardZoneInfos.Add(colorZoneInfo);
            }
            else
            {
                foreach (ScanBoardSelectedAreaInfo sbAreaInfo in allSBSelectedAreaInfo)
                {
                    foreach (Rectangle rect in sbAreaInfo.SelectedRectInSB)
                    {
                        ColorZoneInfo colorZoneInfo = new ColorZoneInfo();
                        colorZoneInfo.IsShowZoneEdgeLine = IsShowZoneEdgeLine;
                        // These zones stay relative to StartPoint, unlike the combined zone above,
                        // which is shifted back to absolute coordinates.
                        colorZoneInfo.Location = new Point(sbAreaInfo.ScanBoardInfo.X - StartPoint.X + rect.X, sbAreaInfo.ScanBoardInfo.Y - StartPoint.Y + rect.Y);
                        colorZoneInfo.Size = new Size(rect.Width, rect.Height);
                        colorZoneInfo.DisplayMode = ZoneDisplayType.Normal;
                        colorZoneInfo.BrightPercent = 50;
                        colorZoneInfo.BackColor = color;
                        cardZoneInfos.Add(colorZoneInfo);
                    }
                }
            }
            // Empty when the list holds no rectangles. Otherwise it holds one zone with the
            // edge-line flag, or one zone per rectangle without it.
            return cardZoneInfos;
        }

        #endregion

        private void Frm_ScreenAreaAcquirer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching here also covers a close through the add button, which does not detach the
            // handler itself.
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent -= new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
        }
        /// <summary>
        /// True only while the Load handler pushes its initial values into the inner control.
        /// During that time area changes are recorded but not forwarded.
        /// </summary>
        private bool isLoadData = false;
    }

    /// <summary>
    /// 添加类型
    /// </summary>
    public enum AddType
    {
        /// <summary>
        /// 无
        /// </summary>
        None,
        /// <summary>
        /// 批次设置
        /// </summary>
        BatchSetting,
        /// <summary>
        /// 使用插值
        /// </summary>
        UsingIntData,
        /// <summary>
        /// 使用校正的调整系数
        /// </summary>
        UsingAdjustCoef
    }
}
