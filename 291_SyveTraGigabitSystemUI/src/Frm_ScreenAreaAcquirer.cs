/*
 * Dialog that lets the user mark either a pixel rectangle or a set of scan-board areas on an LED
 * screen and submit it as a new region, refusing it when it overlaps a rectangle already stored
 * for the same screen index and serial port. It hosts a UC_ScreenAreaAcquirerSet whose inner
 * selection control reports scan-board selections through SelSBAreaInfoChangedEvent; the form
 * keeps the latest list in _currentList and forwards the event outward, except while Load is
 * pushing its initial state into the control. Pressing Add runs two overlap passes against
 * BatchSData or UsingBatchCoefObj, chosen by AddType, and only if both pass raises
 * GetSelectRegionEvent, whose subscriber reports the outcome through args.IsOk. Callers set the
 * selection, screen index, AddType and batch collections before the form loads, because Load is
 * where those values reach the hosted control.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using System.Drawing.Drawing2D;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;
using Nova.Xml.Serialization;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.Algorithm;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Implements ILCTFunctionForm through UpdateFont and UpdateLanguage near the end of the class;
    /// both return true whatever happens inside them, so a caller cannot use the return value to
    /// detect a missing language section.
    /// </summary>
    public class Frm_ScreenAreaAcquirer : Form, ILCTFunctionForm
    {
        #region Members

        /// <summary>
        /// Existing rectangles checked when AddType is UsingBatchCoef, grouped into lists under a
        /// string key. The key is printed as the first argument of strRepeadBatchInfo when an
        /// overlap is reported. Only entries whose ScreenIndex and SerialPort equal the current
        /// screen index and port take part, so rectangles stored for other screens never block a
        /// selection. It starts empty, so with nothing assigned every selection passes the checks.
        /// </summary>
        private SerializableDictionary<string, List<BatchStateData>> _batchSData = new SerializableDictionary<string, List<BatchStateData>>();
        /// <summary>
        /// The setter swaps the whole collection reference. Assigning null makes the foreach over
        /// Keys in the Add handler throw, and that exception is only written to the log by the
        /// handler's catch, so the user sees neither a warning nor a success message.
        /// </summary>
        public SerializableDictionary<string, List<BatchStateData>> BatchSData
        {
            get { return _batchSData; }
            set { _batchSData = value; }
        }

        /// <summary>
        /// Existing rectangles checked when AddType is UsingAdjustCoef. Each BatchSAreaScanBoard is
        /// compared through its BatchStateData member, using the same ScreenIndex, SerialPort,
        /// AllScreenStartPoint, StartX, StartY, SelectWidth and SelectHeight fields that the
        /// UsingBatchCoef checks read from BatchStateData directly.
        /// </summary>
        private SerializableDictionary<string, List<BatchSAreaScanBoard>> _usingBatchCoefObj = new SerializableDictionary<string, List<BatchSAreaScanBoard>>();
        public SerializableDictionary<string, List<BatchSAreaScanBoard>> UsingBatchCoefObj
        {
            get { return _usingBatchCoefObj; }
            set { _usingBatchCoefObj = value; }
        }

        /// <summary>
        /// Latest scan-board selection list received from the inner control. A null or empty list
        /// makes the Add handler test the pixel rectangle; a non-empty list makes it test the
        /// bounding zone built by GetZoneInfos. The Add handler sets it to null for a full-screen
        /// selection, and it stays null until the next selection event replaces it.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _currentList = new List<ScanBoardSelectedAreaInfo>();

        /// <summary>
        /// Default message texts. UpdateLanguage overwrites each one only when the language table
        /// contains its lowercased name, so missing entries keep these defaults.
        /// </summary>
        private string strRepeadArea = "当前选中区域已经被选择,请重新选择区域。";
        /// <summary>
        /// Format string filled with five arguments: the collection key, then StartX, StartY,
        /// SelectWidth and SelectHeight of the clashing rectangle. A translated text that refers to
        /// an index above {4} makes string.Format throw a FormatException when an overlap is shown;
        /// the Add handler's catch then logs it and no warning appears.
        /// </summary>
        private string strRepeadBatchInfo = "\r\n重复批次信息:批次名称:{0},X:{1},Y:{2},W:{3},H:{4}";

        private string strAddSuccess = "添加成功";
        private string strAddFail = "添加失败";
        private string strSelectRegion = "请选择区域！";

        /// <summary>
        /// Chooses which collection the Add handler checks: UsingBatchCoef uses _batchSData,
        /// UsingAdjustCoef uses _usingBatchCoefObj, and None skips all overlap checks and passes
        /// _currentList straight to GetSelectRegionEvent.
        /// </summary>
        private AddType _addType;
        public AddType AddType
        {
            get { return _addType; }
            set { _addType = value; }
        }
        #endregion

        #region properties

        /// <summary>
        /// Each of the four selection setters stores its value and then recomputes _isExist from
        /// all four fields, so the flag reflects the final state regardless of the order in which
        /// the caller assigns them.
        /// </summary>
        private int _selectStartX;
        public int SelectStartX
        {
            get { return _selectStartX; }
            set
            {
                _selectStartX = value;
                // The flag is true when the four values add up to more than zero. For example X =
                // 0, Y = 0, W = 64, H = 32 sums to 96 and sets it, so Load copies the rectangle
                // into the selection control; leaving all four at 0 keeps it false and Load leaves
                // the control's own selection alone.
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
        }

        private int _selectStartY;
        public int SelectStartY
        {
            get { return _selectStartY; }
            set
            {
                _selectStartY = value;
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
        }

        private int _selectWidth;
        public int SelectWidth
        {
            get { return _selectWidth; }
            set
            {
                _selectWidth = value;
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
        }

        private int _selectHeight;
        public int SelectHeight
        {
            get { return _selectHeight; }
            set
            {
                _selectHeight = value;
                _isExist = (_selectStartX + _selectStartY + _selectWidth + _selectHeight) > 0;
            }
        }

        /// <summary>
        /// Passes straight through to the hosted control, so reading it returns whatever port the
        /// control currently shows. The Add handler reads the same value as the port filter for
        /// existing rectangles and as the key into the shared display dictionary.
        /// </summary>
        public string SelectedPortName
        {
            get { return uC_ScreenAreaAcquirer_Exmplor.SelectedPortName; }
            set { uC_ScreenAreaAcquirer_Exmplor.SelectedPortName = value; }
        }

        /// <summary>
        /// Set-only pass-through: the proxy is handed to the hosted control and the form keeps no
        /// copy of it.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set { uC_ScreenAreaAcquirer_Exmplor.ServerProxy = value; }
        }

        /// <summary>
        /// Set-only pass-through of the per-port display lists to the hosted control. The Add
        /// handler's zone lookup does not read this value; it reads
        /// Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic instead.
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            set { uC_ScreenAreaAcquirer_Exmplor.AllCommPortLedDisplayDic = value; }
        }

        private Point _selectedPoint;
        public Point SelectedPoint
        {
            set { _selectedPoint = value; }
        }

        private Size _selectedSize;
        public Size SelectedSize
        {
            set { _selectedSize = value; }
        }

        /// <summary>
        /// Holds the screen index that Load pushes into the selection control. The getter below
        /// reads the control rather than this field, so a value set here is seen by the getter only
        /// after Load has applied it, and a value set after Load never reaches the control.
        /// </summary>
        private int _currentScreenIndex = 0;
        public int CurrentScreenIndex
        {
            // Returns the selection control's live index. The Add handler relies on this when it
            // indexes the per-port display list, so the screen-position lookup and the screenIndex
            // filter both use the same index.
            get {                                                                                                                                 return uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex; }
            set { _currentScreenIndex = value; }
        }

        public string CurrentScreenName
        {
            // Read-only pass-through to the hosted control's current screen name.
            get { return uC_ScreenAreaAcquirer_Exmplor.CurrentScreenName; }
        }

        /// <summary>
        /// This setter and the two that follow only forward label text to the hosted control; the
        /// form stores none of it.
        /// </summary>
        public string GroupBoxPortName
        {
            set { uC_ScreenAreaAcquirer_Exmplor.GroupBoxPortName = value; }
        }

        public string GroupBoxScreenName
        {
            set { uC_ScreenAreaAcquirer_Exmplor.GroupBoxScreenName = value; }
        }

        public string ScreenDisplayText
        {
            set { uC_ScreenAreaAcquirer_Exmplor.ScreenDisplayText = value; }
        }

        /// <summary>
        /// True when the caller supplied a non-zero selection through the four setters above; Load
        /// reads it to decide whether to restore that rectangle.
        /// </summary>
        private bool _isExist;

        /// <summary>
        /// Reads the hosted control's list live rather than returning _currentList, which the Add
        /// handler may have set to null for a full-screen selection.
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> AllSBSelectedAreaInfo
        {
            get
            {
                return uC_ScreenAreaAcquirer_Exmplor.AllSBSelectedAreaInfo;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Raised by the Add handler once the overlap checks pass; the subscriber receives the
        /// pixel rectangle and, in the zone paths and the None case, the current scan-board list,
        /// and reports success by setting args.IsOk.
        /// </summary>
        public event GetSelectRegionHandler GetSelectRegionEvent;
        /// <summary>
        /// Carries the inner control's selection changes outward, with sender and arguments
        /// unchanged; suppressed while isLoadData is true.
        /// </summary>
        public event SelSBAreaInfoChangedEventHandler FrmSelSBAreaInfoChangedEvent;
        /// <summary>
        /// Receives true to show the display and false to hide it, the inverse of the hide
        /// checkbox's Checked state.
        /// </summary>
        public event HideDisplayEventHandler HideDisplayEvent;
        /// <summary>
        /// Raised with true by the cancel and save handlers, and by the Add handler when
        /// multi-select is off, each time before the form closes itself.
        /// </summary>
        public event CloseScreenFormHandler CloseScreenFormEvent;
        #endregion
        #region CTOR

        /// <summary>
        /// The parameterless constructor loads the hosted control's language texts and subscribes
        /// only to SelectedRegionsChangedEvent, whose handler below is empty. The
        /// SelSBAreaInfoChangedEvent subscription that fills _currentList is made later, at the end
        /// of Load.
        /// </summary>
        public Frm_ScreenAreaAcquirer()
        {
            InitializeComponent();
            uC_ScreenAreaAcquirer_Exmplor.UpLoadLan();
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedRegionsChangedEvent += new SelectedRegionsChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelectedRegionsChangedEvent);
        }

        /// <summary>
        /// Applies only the cancel button text and subscribes to SelSBAreaInfoChangedEvent straight
        /// away. Load later removes and re-adds the same handler, so the form ends up with a single
        /// subscription rather than two, and selection changes are still forwarded once per event.
        /// </summary>
        public Frm_ScreenAreaAcquirer(string btnOKText,string btnCancelText)
        {
            InitializeComponent();
            crystalButton_cancel.Text = btnCancelText;
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent += new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
        }

        /// <summary>
        /// Delegate types for the events declared above; they are nested in this form, so
        /// subscribers name them through Frm_ScreenAreaAcquirer.
        /// </summary>
        public delegate void GetSelectRegionHandler(object sender, SelectRegionInfoArgs e);
        public delegate void HideDisplayEventHandler(bool isShow);
        public delegate void CloseScreenFormHandler(object sender, bool isClose);

        #endregion
        #region 事件
        /// <summary>
        /// Empty handler; it is subscribed only by the parameterless constructor and has no effect
        /// on _currentList.
        /// </summary>
        void UC_ScreenAreaAcquirer_scanBDSelect_SelectedRegionsChangedEvent(object sender, SelectedRegionsChangedEventArgs args)
        {
        }

        /// <summary>
        /// Set true by Load while it pushes the initial screen index and selection, so the
        /// selection events those assignments may cause update _currentList without being forwarded
        /// to FrmSelSBAreaInfoChangedEvent. If Load throws before resetting it, the empty catch
        /// leaves it true and forwarding stays suppressed for the life of the form.
        /// </summary>
        bool isLoadData = false;
        void UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            // Stored before the isLoadData check, so the Add handler sees the newest list even for
            // changes made during Load.
            _currentList = args.SelSBAreaInfoList;
            if (isLoadData == true)
            {
                return;
            }
            // Forwarded only when someone subscribed; Focus then pulls keyboard focus back to this
            // form after the subscriber has run, so the form's KeyPress handler keeps receiving
            // keys.
            if (FrmSelSBAreaInfoChangedEvent != null)
            {
                FrmSelSBAreaInfoChangedEvent(sender, args);
                this.Focus();
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Applies the caller-supplied state to the hosted selection control in a fixed order:
        /// operation mode, screen index, control flags, optional saved rectangle, then font and
        /// language. The whole sequence sits in a try with an empty catch, so any failing step
        /// silently skips every step after it.
        /// </summary>
        private void Frm_ScreenAreaAcquirer_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyPress handler see keys before the focused child
            // control does, which the Escape toggle of the hide checkbox depends on.
            this.KeyPreview = true;

            try
            {
                // The operation mode is set first, before the screen index and rectangle are
                // assigned to the control.
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SetScreenOperationMode(SyveTra.CorrectionProtocol.ScreenOperationMode.Correction);
                // Raised before the assignments below so that selection events they trigger are
                // not forwarded outward.
                isLoadData = true;
                // Applies the index stored by the CurrentScreenIndex setter; after this the getter
                // and the field agree until the control changes screens.
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = _currentScreenIndex;
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.IsCtrlUse = false;
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.EnableFullScreenPixelMode(false);

                // Restores the caller's rectangle only when at least one of the four values made
                // the sum positive; otherwise the control keeps its own selection.
                if (_isExist)
                {
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartX = _selectStartX;
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartY = _selectStartY;
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelWidth = _selectWidth;
                    uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelHeight = _selectHeight;
                }
                this.KeyPreview = true;

                // Font and language come from Frm_MultiBatchControl.CommonData. UpdateLanguage may
                // replace the message strings here, so Add messages shown after Load use the
                // translated texts. A null language file name makes the string Replace call inside
                // UpdateLanguage throw, which the catch below swallows.
                UpdateFont(Frm_MultiBatchControl.CommonData.CurrentFont);
                UpdateLanguage(Frm_MultiBatchControl.CommonData.LangFile, string.Empty);
                // Cleared before the subscription below, so from here on selection changes are
                // forwarded outward.
                isLoadData = false;
                // Removing and then adding the same handler leaves exactly one subscription
                // whichever constructor ran: a removal of a handler that is not attached does
                // nothing. If an earlier step throws, the catch skips this pair, and with the
                // parameterless constructor the handler then stays unsubscribed and _currentList
                // is never filled.
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent -= new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
                uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent += new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Unsubscribes first so no further selection changes update _currentList or get forwarded
        /// while closing, then raises the close event, sets DialogResult to Cancel and closes.
        /// </summary>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent -= new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);

            if (CloseScreenFormEvent != null)
            {
                CloseScreenFormEvent(this, true);
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Same closing sequence as cancel but with DialogResult.OK; it leaves the subscription in
        /// place, and the FormClosed handler removes it.
        /// </summary>
        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            if (CloseScreenFormEvent != null)
            {
                CloseScreenFormEvent(this, true);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds the region from the current selection, rejects it if it overlaps a stored
        /// rectangle on the same screen index and port, then hands it to GetSelectRegionEvent and
        /// reports the result. Each detected overlap shows a warning naming the first clashing
        /// rectangle and returns at once. Any exception, including a failed lookup or a bad format
        /// string, ends in the catch at the bottom and is only logged.
        /// </summary>
        private void crystalButton_AddRegion_Click(object sender, EventArgs e)
        {
            try
            {
                // The pixel rectangle is always copied into args, even when a scan-board list
                // exists; in that case the zone checks test the bounding zone instead, but the
                // subscriber still receives these pixel values.
                SelectRegionInfoArgs args = new SelectRegionInfoArgs();
                args.SelectedPixelStartX = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartX;
                args.SelectedPixelStartY = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartY;
                args.SelectedPixelWidth = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelWidth;
                args.SelectedPixelHeight = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelHeight;

                // Screen index and port are the filter: only stored rectangles with this exact
                // ScreenIndex and SerialPort are compared.
                int screenIndex = uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex;
                string commPortName = uC_ScreenAreaAcquirer_Exmplor.SelectedPortName;

                // A full-screen selection clears _currentList, which forces the pixel-rectangle
                // checks below. Because the field keeps the null, a later Add with a different
                // selection type shows the select-region warning until the inner control sends a
                // new list.
                if (uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.CurSelectType == UC_ScreenAreaAcquirer.AreaSelectType.FullScreen)
                {
                    _currentList = null;
                }
                else if ((_currentList == null) || (_currentList.Count == 0))
                {
                    // Reached when the selection is not full screen and no scan-board areas have
                    // arrived, so nothing is checked and nothing is raised.
                    CustomMessageBox.ShowCustomMessageBox(this, strSelectRegion, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                // UsingBatchCoef case: both overlap passes run against _batchSData.
                if(AddType == (int)Models.AddType.UsingBatchCoef)
                {
                    // No scan-board list, so this first pass tests the pixel rectangle from args
                    // against each stored rectangle.
                    if ((_currentList == null) || (_currentList.Count == 0))
                    {
                        // Keys are visited in the dictionary's enumeration order, and the first
                        // clash found stops the whole handler, so only one clashing rectangle is
                        // reported per click.
                        foreach (string key in _batchSData.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                // String comparison of SerialPort is ordinal and case-sensitive,
                                // so a port name differing only in letter case is treated as a
                                // different port and is not checked.
                                if (_batchSData[key][i].ScreenIndex == screenIndex && _batchSData[key][i].SerialPort == commPortName)
                                {
                                    // First overlap pass. It checks whether the new pixel
                                    // selection overlaps an existing batch rectangle on both axes,
                                    // then whether its other corners fall inside that batch
                                    // rectangle. The batch rectangle starts at
                                    // AllScreenStartPoint + StartX/StartY and its last pixel is
                                    // start + SelectWidth/SelectHeight - 1. For example,
                                    // AllScreenStartPoint.X = 100, StartX = 20 and SelectWidth =
                                    // 50 covers x = 120..169. A selection starting at x = 169 is
                                    // caught; one starting at 170 is not.
                                    if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                    {
                                        // Second condition of the axis test: the new left edge
                                        // must not lie past the stored rectangle's last column.
                                        if (args.SelectedPixelStartX <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                            {
                                                if (args.SelectedPixelStartY <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    // The message reports StartX and StartY without
                                                    // AllScreenStartPoint, so the numbers shown are the
                                                    // stored offsets, not the absolute coordinates used
                                                    // in the comparison above.
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                    strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                        _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                   , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    // Bottom-left corner of the new selection: its left edge
                                    // inside the stored columns and its last row inside the stored
                                    // rows. For example with a stored rectangle covering x =
                                    // 120..169 and y = 40..79, a selection at x = 150, y = 0,
                                    // height 50 has its last row at 49, inside 40..79, and is
                                    // caught.
                                    if (args.SelectedPixelStartX >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                    {
                                        if (args.SelectedPixelStartX <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                            {
                                                if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                     strRepeadArea + "\r\n " + string.Format
                                                        (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                         _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;

                                                }
                                            }
                                        }
                                    }
                                    // Top-right corner: the new selection's last column and its
                                    // first row both fall inside the stored rectangle.
                                    if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                    {
                                        if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                            {
                                                if (args.SelectedPixelStartY <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                     strRepeadArea + "\r\n " + string.Format
                                                        (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                         _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    // Bottom-right corner: the new selection's last column and
                                    // last row both fall inside the stored rectangle.
                                    if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                    {
                                        if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                            {
                                                if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                    strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                        _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Scan-board path; the list is placed in args here so the subscriber gets
                        // it, and the comparison uses one bounding zone rather than the pixel
                        // fields.
                        args.CurrentList = _currentList;

                        // GetZoneInfos with the edge-line flag set returns at most one zone, the
                        // bounding box of every selected scan-board rectangle, located in the same
                        // absolute coordinates as AllScreenStartPoint plus StartX. The screen
                        // position comes from the shared per-port dictionary indexed by the
                        // selected port and the live screen index; a missing port or index makes
                        // this throw and the catch only logs it.
                        List<ColorZoneInfo> _zones = GetZoneInfos(Color.White, args.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][this.CurrentScreenIndex].GetScreenPosition(), true);

                        foreach (string key in _batchSData.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                if (_batchSData[key][i].ScreenIndex == screenIndex && _batchSData[key][i].SerialPort == commPortName)
                                {
                                    // An empty zone list skips every comparison in this branch, so
                                    // the region goes on to the second pass and the event.
                                    if (_zones.Count > 0)
                                    {
                                        // Same overlap and corner tests as the pixel branch, but applied
                                        // to the bounding zone's Location and Size.
                                        if (_zones[0].Location.X + _zones[0].Size.Width - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                        {
                                            if (_zones[0].Location.X <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                            {
                                                if (_zones[0].Location.Y + _zones[0].Size.Height - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                                {
                                                    if (_zones[0].Location.Y <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                    {
                                                        exitFlag = true;
                                                        CustomMessageBox.ShowCustomMessageBox(this,
                                                         strRepeadArea + "\r\n " + string.Format
                                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        // Bottom-left corner of the bounding zone inside the
                                        // stored rectangle, as in the pixel branch.
                                        if (_zones[0].Location.X >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                        {
                                            if (_zones[0].Location.X <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                            {
                                                if (_zones[0].Location.Y + _zones[0].Size.Height - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                                {
                                                    if (_zones[0].Location.Y + _zones[0].Size.Height - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                    {
                                                        exitFlag = true;
                                                        CustomMessageBox.ShowCustomMessageBox(this,
                                                         strRepeadArea + "\r\n " + string.Format
                                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        // Top-right corner of the bounding zone inside the stored
                                        // rectangle.
                                        if (_zones[0].Location.X + _zones[0].Size.Width - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                        {
                                            if (_zones[0].Location.X + _zones[0].Size.Width - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                            {
                                                if (_zones[0].Location.Y >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                                {
                                                    if (_zones[0].Location.Y <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                    {
                                                        exitFlag = true;
                                                        CustomMessageBox.ShowCustomMessageBox(this,
                                                         strRepeadArea + "\r\n " + string.Format
                                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        // Bottom-right corner of the bounding zone inside the
                                        // stored rectangle.
                                        if (_zones[0].Location.X + _zones[0].Size.Width - 1 >= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX)
                                        {
                                            if (_zones[0].Location.X + _zones[0].Size.Width - 1 <= _batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1)
                                            {
                                                if (_zones[0].Location.Y + _zones[0].Size.Height - 1 >= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY)
                                                {
                                                    if (_zones[0].Location.Y + _zones[0].Size.Height - 1 <= _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1)
                                                    {
                                                        exitFlag = true;
                                                        CustomMessageBox.ShowCustomMessageBox(this,
                                                        strRepeadArea + "\r\n " + string.Format
                                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }

                    // Second overlap pass. It checks whether any corner of an existing batch lies
                    // inside the new selection. The overlap test above already refuses a new area
                    // that encloses an old batch, unless a width or height is 0. The test
                    // runs again on the same _currentList state, so it takes the same
                    // pixel-rectangle or zone branch as the first pass.
                    if ((_currentList == null) || (_currentList.Count == 0))
                    {
                        foreach (string key in _batchSData.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                if (_batchSData[key][i].ScreenIndex == screenIndex && _batchSData[key][i].SerialPort == commPortName)
                                {
                                    // CheckPointIsIn returns false when the point lies inside the
                                    // rectangle, so the negation fires when the stored rectangle's
                                    // top-left corner falls within the new selection.
                                    if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX,
                                        _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    // Bottom-left corner of the stored rectangle: StartY plus
                                    // SelectHeight minus one is its last row.
                                    if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX,
                                        _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    // Top-right corner of the stored rectangle: StartX plus
                                    // SelectWidth minus one is its last column.
                                    if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1,
                                        _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    // Bottom-right corner of the stored rectangle, combining its
                                    // last column and last row.
                                    if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1,
                                        _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                            _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // The zone list is built again from the same _currentList, so it matches
                        // the one used in the first pass of this branch.
                        args.CurrentList = _currentList;

                        List<ColorZoneInfo> _zones = GetZoneInfos(Color.White, args.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][this.CurrentScreenIndex].GetScreenPosition(), true);

                        foreach (string key in _batchSData.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _batchSData[key].Count; i++)
                            {
                                if (_batchSData[key][i].ScreenIndex == screenIndex && _batchSData[key][i].SerialPort == commPortName)
                                {
                                    if (_zones.Count > 0)
                                    {
                                        // Same corner-in-selection tests, with the bounding zone's
                                        // Location and Size as the rectangle; its width and height
                                        // are exclusive bounds inside CheckPointIsIn.
                                        if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX,
                                            _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY,
                                            _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                        {
                                            exitFlag = true;
                                            CustomMessageBox.ShowCustomMessageBox(this,
                                             strRepeadArea + "\r\n " + string.Format
                                               (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                            , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                            return;
                                        }
                                        if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX,
                                            _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1,
                                            _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                        {
                                            exitFlag = true;
                                            CustomMessageBox.ShowCustomMessageBox(this,
                                             strRepeadArea + "\r\n " + string.Format
                                               (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                            , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                            return;
                                        }
                                        if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1,
                                            _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY,
                                            _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                        {
                                            exitFlag = true;
                                            CustomMessageBox.ShowCustomMessageBox(this,
                                             strRepeadArea + "\r\n " + string.Format
                                               (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                            , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                            return;
                                        }
                                        if (!CheckPointIsIn(_batchSData[key][i].AllScreenStartPoint.X + _batchSData[key][i].StartX + _batchSData[key][i].SelectWidth - 1,
                                            _batchSData[key][i].AllScreenStartPoint.Y + _batchSData[key][i].StartY + _batchSData[key][i].SelectHeight - 1,
                                            _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                        {
                                            exitFlag = true;
                                            CustomMessageBox.ShowCustomMessageBox(this,
                                             strRepeadArea + "\r\n " + string.Format
                                               (strRepeadBatchInfo, key, _batchSData[key][i].StartX, _batchSData[key][i].StartY,
                                                _batchSData[key][i].SelectWidth, _batchSData[key][i].SelectHeight), ""
                                            , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                            return;
                                        }
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }

                }
                else if(this.AddType == AddType.UsingAdjustCoef)
                {
                    // UsingAdjustCoef case: the same two passes as above, comparing against the
                    // BatchStateData held by each entry of _usingBatchCoefObj.
                    if ((_currentList == null) || (_currentList.Count == 0))
                    {
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                // Filter on the wrapped BatchStateData's screen index and port,
                                // mirroring the UsingBatchCoef branch.
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex == screenIndex
                                    && _usingBatchCoefObj[key][i].BatchStateData.SerialPort == commPortName)
                                {
                                    if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (args.SelectedPixelStartX <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (args.SelectedPixelStartY <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    // As in the other branch, the reported values are
                                                    // the wrapped rectangle's stored offsets and size.
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                    strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                        _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                   , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (args.SelectedPixelStartX >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (args.SelectedPixelStartX <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                     strRepeadArea + "\r\n " + string.Format
                                                        (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                         _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;

                                                }
                                            }
                                        }
                                    }
                                    if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (args.SelectedPixelStartY <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                     strRepeadArea + "\r\n " + string.Format
                                                        (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                         _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (args.SelectedPixelStartX + args.SelectedPixelWidth - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (args.SelectedPixelStartY + args.SelectedPixelHeight - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                    strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                        _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Scan-board path for this mode; the bounding zone replaces the pixel
                        // rectangle in the comparisons.
                        args.CurrentList = _currentList;
                        List<ColorZoneInfo> _zones = GetZoneInfos(Color.White, args.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][this.CurrentScreenIndex].GetScreenPosition(), true);
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                // Here the zone-count guard is folded into the filter, so an empty
                                // zone list again means no rectangle is compared.
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex == screenIndex &&
                                    _usingBatchCoefObj[key][i].BatchStateData.SerialPort == commPortName && _zones.Count > 0)
                                {
                                    if (_zones[0].Location.X + _zones[0].Size.Width - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (_zones[0].Location.X <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (_zones[0].Location.Y + _zones[0].Size.Height - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (_zones[0].Location.Y <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                     strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                        _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (_zones[0].Location.X >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (_zones[0].Location.X <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (_zones[0].Location.Y + _zones[0].Size.Height - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (_zones[0].Location.Y + _zones[0].Size.Height - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                     strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                        _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (_zones[0].Location.X + _zones[0].Size.Width - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (_zones[0].Location.X + _zones[0].Size.Width - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (_zones[0].Location.Y >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (_zones[0].Location.Y <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                     strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                        _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (_zones[0].Location.X + _zones[0].Size.Width - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX)
                                    {
                                        if (_zones[0].Location.X + _zones[0].Size.Width - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1)
                                        {
                                            if (_zones[0].Location.Y + _zones[0].Size.Height - 1 >= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY)
                                            {
                                                if (_zones[0].Location.Y + _zones[0].Size.Height - 1 <= _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1)
                                                {
                                                    exitFlag = true;
                                                    CustomMessageBox.ShowCustomMessageBox(this,
                                                    strRepeadArea + "\r\n " + string.Format
                                                       (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                                        _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                                    , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }

                    // Second pass for this mode, looking for a stored rectangle's corner inside
                    // the new selection, with the same pixel-or-zone choice as the first pass.
                    if ((_currentList == null) || (_currentList.Count == 0))
                    {
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex == screenIndex
                                    && _usingBatchCoefObj[key][i].BatchStateData.SerialPort == commPortName)
                                {
                                    // Top-left corner of the wrapped rectangle tested against the
                                    // pixel selection; a negated result means the corner is
                                    // inside.
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1,
                                        args.SelectedPixelStartX, args.SelectedPixelStartY, args.SelectedPixelWidth, args.SelectedPixelHeight))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        args.CurrentList = _currentList;
                        // Rebuilt from the unchanged _currentList, so the zone equals the one from
                        // this mode's first pass.
                        List<ColorZoneInfo> _zones = GetZoneInfos(Color.White, args.CurrentList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[uC_ScreenAreaAcquirer_Exmplor.SelectedPortName][this.CurrentScreenIndex].GetScreenPosition(), true);
                        foreach (string key in _usingBatchCoefObj.Keys)
                        {
                            bool exitFlag = false;
                            for (int i = 0; i < _usingBatchCoefObj[key].Count; i++)
                            {
                                if (_usingBatchCoefObj[key][i].BatchStateData.ScreenIndex == screenIndex &&
                                    _usingBatchCoefObj[key][i].BatchStateData.SerialPort == commPortName && _zones.Count > 0)
                                {
                                    // The four corner tests below use the bounding zone as the
                                    // rectangle, in the same corner order as the pixel path.
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                        _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1,
                                        _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                        _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                    if (!CheckPointIsIn(_usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.X + _usingBatchCoefObj[key][i].BatchStateData.StartX + _usingBatchCoefObj[key][i].BatchStateData.SelectWidth - 1,
                                        _usingBatchCoefObj[key][i].BatchStateData.AllScreenStartPoint.Y + _usingBatchCoefObj[key][i].BatchStateData.StartY + _usingBatchCoefObj[key][i].BatchStateData.SelectHeight - 1,
                                        _zones[0].Location.X, _zones[0].Location.Y, _zones[0].Size.Width, _zones[0].Size.Height))
                                    {
                                        exitFlag = true;
                                        CustomMessageBox.ShowCustomMessageBox(this,
                                         strRepeadArea + "\r\n " + string.Format
                                           (strRepeadBatchInfo, key, _usingBatchCoefObj[key][i].BatchStateData.StartX, _usingBatchCoefObj[key][i].BatchStateData.StartY,
                                            _usingBatchCoefObj[key][i].BatchStateData.SelectWidth, _usingBatchCoefObj[key][i].BatchStateData.SelectHeight), ""
                                        , MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                        return;
                                    }
                                }
                            }
                            if (exitFlag)
                            {
                                return;
                            }
                        }
                    }
                
                }
                else if(this.AddType == AddType.None)
                {
                    // No checks in this mode; for a full-screen selection the list handed over is
                    // null.
                    args.CurrentList = _currentList;
                }
                
                // Without a subscriber nothing is stored and no result message appears, but the
                // close logic below still runs.
                if (GetSelectRegionEvent != null)
                {
                    GetSelectRegionEvent(sender, args);

                    // The subscriber's IsOk picks the message; both texts are shown in a top-most
                    // box with the warning icon.
                    if (args.IsOk)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, strAddSuccess, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                    else
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, strAddFail, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                    this.Focus();
                }
                // With multi-select checked the form stays open and keeps _currentList, so the
                // user can add more regions; otherwise it raises the close event and closes
                // without setting DialogResult.
                if (!checkBox_MultiSelect.Checked)
                {
                    if (CloseScreenFormEvent != null)
                    {
                        CloseScreenFormEvent(this, true);
                    }
                    this.Close();
                }               
            }
            catch (Exception exception)
            {
                // Only logs the full exception text with a fixed prefix; the user gets no message,
                // and the form stays open.
                SystemLogCtrl.Error("Frm_ScreenAreaAcquirer>>Save>>保存失败: " + exception.ToString());
            }
        }

        /// <summary>
        /// Returns false when the point is inside the rectangle and true when it is outside, the
        /// reverse of what its name suggests, which is why every call site negates it. The range is
        /// half-open: with rx = 100 and rw = 50, x = 100..149 is inside and x = 150 is outside. A
        /// zero width or height contains no point, so the call then returns true.
        /// </summary>
        bool CheckPointIsIn(int x, int y, int rx, int ry, int rw, int rh)
        {
            if (x >= rx && x < (rx + rw) && y >= ry && y < (ry + rh))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// When the key data is exactly the Control modifier, returns false without calling the
        /// base, so that key is not handled as a command here; all other keys go through the normal
        /// processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Control)
            {
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Preview messages whose WParam equals 17 return false without reaching the base preview;
        /// others are previewed normally.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if ((int)m.WParam == 17)
            {
                return false;
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// The Escape character (27) toggles the hide checkbox, matching the key shown in its
        /// label.
        /// </summary>
        private void Frm_ScreenAreaAcquirer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                SystemLogCtrl.Debug("ZK --- 按下ESC");
                // Setting Checked in code does not raise the checkbox's Click event, so the click
                // handler is called directly afterwards to notify HideDisplayEvent.
                checkBox_HideView.Checked = !checkBox_HideView.Checked;
                checkBox_HideView_Click(sender, e);
                this.Focus();
            }
        }

        /// <summary>
        /// Reports the checkbox state through HideDisplayEvent, passing the inverse of Checked so
        /// that a checked box means hide. Focus moves to the checkbox first and back to the form at
        /// the end, so keyboard input returns to the form for the Escape toggle.
        /// </summary>
        private void checkBox_HideView_Click(object sender, EventArgs e)
        {
            checkBox_HideView.Focus();
            if (HideDisplayEvent != null)
            {
                HideDisplayEvent(!checkBox_HideView.Checked);
            }
            else
            {
                // Without a subscriber the display cannot be hidden, so only an info log entry is
                // written.
                SystemLogCtrl.Info("多批次调节时，HideDisplayEvent为Null，无法隐藏打屏控件。");
            }
            this.Focus();
        }
        #endregion

        #region 辅助函数

        /// <summary>
        /// Returns the selection control's overall selected rectangle through the two out
        /// parameters.
        /// </summary>
        public void AllSelectedRectangle(out Point selectPoint, out Size selectSize)
        {
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.GetAllSelectedRectangle(out selectPoint,out selectSize);
        }

        /// <summary>
        /// The next three methods only forward to the hosted control or its selection control and
        /// keep no state in the form.
        /// </summary>
        public void IsVisibleScreen()
        {
            uC_ScreenAreaAcquirer_Exmplor.IsVisibleScreen();
        }

        public void SetModuleSize(int width, int height)
        {
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SetModuleValue(width, height);
        }

        public void SetIsExtend(bool isExtend)
        {
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SetIsExtend(isExtend);
        }
        #endregion

        #region 多语言与字体

        /// <summary>
        /// Applies the font to this form and its child controls through the library helper.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        /// <summary>
        /// Loads two language sections: first the correction configuration texts from a file name
        /// with "Frm_MultiBatchControl" replaced by "Correction", applied to this form and to the
        /// selection control's string table, then this form's own section from the unmodified file.
        /// Because the second UpdateLanguage call runs later, its texts win for any control that
        /// both sections name.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName.Replace("Frm_MultiBatchControl", "Correction"), "Frm_CorrectionConfig", this);
            Hashtable hashCfg;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName.Replace("Frm_MultiBatchControl", "Correction"), "Frm_CorrectionConfig_String", out hashCfg);
            // The proxy language argument is passed as null to the selection control; the control
            // receives the string table read just above.
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.UpdateLanguage(hashCfg, null);

            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, "Frm_ScreenAreaAcquirer", this);
            Hashtable hashTable;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ScreenAreaAcquirer_String", out hashTable);
            // Without a string table the five message fields keep their current values.
            if (hashTable != null)
            {
                // Table keys are looked up in lower case, so each field name is lowered before the
                // lookup.
                if (hashTable.Contains("strRepeadArea".ToLower()))
                {
                    strRepeadArea = (string)hashTable["strRepeadArea".ToLower()];
                }
                if (hashTable.Contains("strRepeadBatchInfo".ToLower()))
                {
                    strRepeadBatchInfo = (string)hashTable["strRepeadBatchInfo".ToLower()];
                }
                if (hashTable.Contains("strAddSuccess".ToLower()))
                {
                    strAddSuccess = (string)hashTable["strAddSuccess".ToLower()];
                }
                if (hashTable.Contains("strAddFail".ToLower()))
                {
                    strAddFail = (string)hashTable["strAddFail".ToLower()];
                }
                if (hashTable.Contains("strSelectRegion".ToLower()))
                {
                    strSelectRegion = (string)hashTable["strSelectRegion".ToLower()];
                }
            }
            return true;
        }

        /// <summary>
        /// Turns scan-board selections into display zones. With the edge-line flag set it returns
        /// one dashed yellow zone covering the bounding box of every selected rectangle, in
        /// absolute coordinates; without it, one zone per rectangle, relative to StartPoint. An
        /// empty input list yields an empty result in both modes.
        /// </summary>
        protected List<ColorZoneInfo> GetZoneInfos(Color color, List<ScanBoardSelectedAreaInfo> allSBSelectedAreaInfo, Point StartPoint, bool IsShowZoneEdgeLine)
        {
            List<ColorZoneInfo> zones = new List<ColorZoneInfo>();

            if (IsShowZoneEdgeLine)
            {
                //获得包含所有的长方形
                ColorZoneInfo zone = new ColorZoneInfo();
                // Starts as the empty rectangle at the origin; it is replaced, not unioned, by the
                // first real rectangle.
                Rectangle allRect = new Rectangle();
                Rectangle currentRect = new Rectangle();
                // Needed because Rectangle.Union with the empty starting rectangle would stretch
                // the result to include the origin.
                bool isFirstRect = true;
                int startx = 100000;
                int starty = 100000;
                foreach (ScanBoardSelectedAreaInfo info in allSBSelectedAreaInfo)
                {
                    foreach (Rectangle rect in info.SelectedRectInSB)
                    {
                        startx = Math.Min(startx, info.ScanBoardInfo.X - StartPoint.X + rect.X);
                        starty = Math.Min(starty, info.ScanBoardInfo.Y - StartPoint.Y + rect.Y);
                        currentRect = rect;
                        // Converts each rectangle to coordinates relative to StartPoint. For
                        // example ScanBoardInfo.X = 300, StartPoint.X = 100 and rect.X = 10 give X
                        // = 210.
                        currentRect.X = info.ScanBoardInfo.X - StartPoint.X + rect.X;
                        currentRect.Y = info.ScanBoardInfo.Y - StartPoint.Y + rect.Y;
                        if (isFirstRect)
                        {
                            allRect = currentRect;
                            isFirstRect = false;
                        }
                        else
                        {
                            // Union keeps the smallest rectangle that holds both: (0, 0, 10, 10)
                            // and (20, 5, 10, 10) give (0, 0, 30, 15).
                            allRect = Rectangle.Union(allRect, currentRect);
                        }
                    }
                }
                // All four values summing to zero, as for an empty input list, returns no zone,
                // and the Add handler's overlap tests then compare nothing.
                if ((allRect.X + allRect.Y + allRect.Width + allRect.Height) == 0)
                {
                    return zones;
                }
                // Styling for the single bounding zone: yellow dashed edge, 2 pixels wide, solid
                // fill at 50 percent brightness in the requested colour.
                zone.IsShowZoneEdgeLine = IsShowZoneEdgeLine;
                zone.EdgeLineColor = Color.Yellow;
                zone.EdgeLineStyle = DashStyle.Dash;
                zone.EdgeLineWidth = 2f;
                // Adds StartPoint back, so the zone sits at ScanBoardInfo plus rect coordinates,
                // the same absolute space as AllScreenStartPoint plus StartX in the stored
                // rectangles.
                zone.Location = new Point(allRect.X + StartPoint.X, allRect.Y + StartPoint.Y);
                zone.Size = new Size(allRect.Width, allRect.Height);
                zone.DisplayMode = ZoneDisplayType.Solid;
                zone.BrightPercent = 50;
                zone.BackColor = color;
                zones.Add(zone);
            }
            else
            {
                // One zone per selected rectangle, without edge lines.
                foreach (ScanBoardSelectedAreaInfo info in allSBSelectedAreaInfo)
                {
                    foreach (Rectangle rect in info.SelectedRectInSB)
                    {
                        ColorZoneInfo zone = new ColorZoneInfo();
                        zone.IsShowZoneEdgeLine = IsShowZoneEdgeLine;
                        // Unlike the bounding branch, these locations stay relative to StartPoint
                        // and are not shifted back.
                        zone.Location = new Point(info.ScanBoardInfo.X - StartPoint.X + rect.X, info.ScanBoardInfo.Y - StartPoint.Y + rect.Y);
                        zone.Size = new Size(rect.Width, rect.Height);
                        zone.DisplayMode = ZoneDisplayType.Solid;
                        zone.BrightPercent = 50;
                        zone.BackColor = color;
                        zones.Add(zone);
                    }
                }              
            }

            return zones;
        }

        #endregion

        /// <summary>
        /// Removes the selection subscription on every close path, including Add closing the form,
        /// which does not unsubscribe itself.
        /// </summary>
        private void Frm_ScreenAreaAcquirer_FormClosed(object sender, FormClosedEventArgs e)
        {
            uC_ScreenAreaAcquirer_Exmplor.UC_ScreenAreaAcquirer_scanBDSelect.SelSBAreaInfoChangedEvent -= new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when present, then lets the base form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_MultiSelect = new System.Windows.Forms.CheckBox();
            this.checkBox_HideView = new System.Windows.Forms.CheckBox();
            this.crystalButton_AddRegion = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.uC_ScreenAreaAcquirer_Exmplor = new SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirerSet();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.uC_ScreenAreaAcquirer_Exmplor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(649, 477);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox_MultiSelect);
            this.panel1.Controls.Add(this.checkBox_HideView);
            this.panel1.Controls.Add(this.crystalButton_AddRegion);
            this.panel1.Controls.Add(this.crystalButton_cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 426);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(643, 48);
            this.panel1.TabIndex = 1;
            // 
            // checkBox_MultiSelect
            // 
            this.checkBox_MultiSelect.AutoEllipsis = true;
            this.checkBox_MultiSelect.Location = new System.Drawing.Point(243, 9);
            this.checkBox_MultiSelect.Name = "checkBox_MultiSelect";
            this.checkBox_MultiSelect.Size = new System.Drawing.Size(186, 34);
            this.checkBox_MultiSelect.TabIndex = 7;
            this.checkBox_MultiSelect.Text = "选择多个区域";
            this.checkBox_MultiSelect.UseVisualStyleBackColor = true;
            // 
            // checkBox_HideView
            // 
            this.checkBox_HideView.AutoEllipsis = true;
            this.checkBox_HideView.Location = new System.Drawing.Point(10, 7);
            this.checkBox_HideView.Name = "checkBox_HideView";
            this.checkBox_HideView.Size = new System.Drawing.Size(217, 38);
            this.checkBox_HideView.TabIndex = 6;
            this.checkBox_HideView.Text = "隐藏画面(ESC)";
            this.checkBox_HideView.UseVisualStyleBackColor = true;
            this.checkBox_HideView.Click += new System.EventHandler(this.checkBox_HideView_Click);
            // 
            // crystalButton_AddRegion
            // 
            this.crystalButton_AddRegion.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_AddRegion.AutoEllipsis = true;
            this.crystalButton_AddRegion.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AddRegion.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddRegion.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddRegion.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AddRegion.ButtonCornorRadius = 5;
            this.crystalButton_AddRegion.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddRegion.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddRegion.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AddRegion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AddRegion.IsButtonFoucs = false;
            this.crystalButton_AddRegion.Location = new System.Drawing.Point(435, 10);
            this.crystalButton_AddRegion.Name = "crystalButton_AddRegion";
            this.crystalButton_AddRegion.Size = new System.Drawing.Size(80, 31);
            this.crystalButton_AddRegion.TabIndex = 5;
            this.crystalButton_AddRegion.Text = "添加";
            this.crystalButton_AddRegion.Transparency = 50;
            this.crystalButton_AddRegion.UseVisualStyleBackColor = false;
            this.crystalButton_AddRegion.Click += new System.EventHandler(this.crystalButton_AddRegion_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(536, 10);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 31);
            this.crystalButton_cancel.TabIndex = 4;
            this.crystalButton_cancel.Text = "完成";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // uC_ScreenAreaAcquirer_Exmplor
            // 
            this.uC_ScreenAreaAcquirer_Exmplor.AllCommPortLedDisplayDic = null;
            this.uC_ScreenAreaAcquirer_Exmplor.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.uC_ScreenAreaAcquirer_Exmplor.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_Exmplor.Location = new System.Drawing.Point(3, 3);
            this.uC_ScreenAreaAcquirer_Exmplor.Name = "uC_ScreenAreaAcquirer_Exmplor";
            this.uC_ScreenAreaAcquirer_Exmplor.ScreenDisplayText = "显示屏";
            this.uC_ScreenAreaAcquirer_Exmplor.SelectedPortName = "";
            this.uC_ScreenAreaAcquirer_Exmplor.Size = new System.Drawing.Size(643, 417);
            this.uC_ScreenAreaAcquirer_Exmplor.TabIndex = 0;
            // 
            // Frm_ScreenAreaAcquirer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(649, 477);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "Frm_ScreenAreaAcquirer";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ScreenAreaAcquirer_FormClosed);
            this.Load += new System.EventHandler(this.Frm_ScreenAreaAcquirer_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_ScreenAreaAcquirer_KeyPress);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The hosted screen and port selector; nearly every forwarding property and the Add
        /// handler reach the inner selection control through it.
        /// </summary>
        private UC_ScreenAreaAcquirerSet uC_ScreenAreaAcquirer_Exmplor;
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_AddRegion;
        /// <summary>
        /// Its Checked state means the display should be hidden; the Escape key and clicks both
        /// toggle it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_HideView;
        /// <summary>
        /// Read by the Add handler after a region is raised: unchecked closes the form, checked
        /// keeps it open for further regions.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_MultiSelect;
    }
}
