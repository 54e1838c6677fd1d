/*
 * Shows a grid of receiving cards in a DataGridView, one cell per card, and keeps a dictionary
 * that holds one ScanBoardRegionInfo per cell under a "col-row" key. ScannerCols and ScannerRows
 * add or remove columns and rows together with their dictionary entries, and SetScannerRegionInfo
 * stores new data and redraws that cell's text and colours. Cell text comes from
 * GetScannerInfoText: first the full multi-line text from the formatter chosen by ScreenModel,
 * then the short "sender-port-connect" form, then nothing, depending on what fits the zoomed cell.
 * Ctrl plus the mouse wheel changes the zoom in 0.01 steps, resizes every cell, refills the text
 * in 15 x 15 blocks and reports the new percentage through UpDateZoomDataEvent. The label texts
 * are static, so UpdateLanguage changes them for every grid and formatter at once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using System.Threading;

namespace SyveTra.GigabitSystem.Control
{
    public class ScannerDataGridView : Nova.Control.DataGridViewBaseEx
    {
        private const string NOSCANNER_KEY = "NoScanner";

        /// <summary>
        /// Shared label texts in a fixed index order, matched by the UpdateLanguage keys: 0
        /// SenderIndex, 1 NetPortIndex, 2 ScannerIndex, 3 Width, 4 Height, 5 DVIIndex11. The field
        /// is static and mutable, so a change affects every instance.
        /// </summary>
        public static string[] stc_ScannerInfoName = new string[] { "发送卡号", "网口号", "接收卡号", "宽度", "高度", "DVI源" };
        /// <summary>
        /// Shown after the receiving-card label of a cell whose SenderIndex is 255. UpdateLanguage
        /// replaces it from the "SetBlank" key.
        /// </summary>
        public static string stc_EmptyName = "留空";

        /// <summary>
        /// A plain public delegate field rather than an event. The mouse-wheel handler calls it
        /// with the new zoom as a whole percentage, and only when the zoom has changed.
        /// </summary>
        public ScannerDataGridView.UpDateZoomDataEventHandle UpDateZoomDataEvent;

        /// <summary>
        /// Copied into the active formatter before each render. When true, the Normal and
        /// OneInEight formats leave out the DVI line.
        /// </summary>
        public bool Is1600AndDP = false;

        private bool _isVirtualSender = false;
        private int _scannerCols = 0;
        private int _scannerRows = 0;
        [Description("接收卡列数")]
        public int ScannerCols
        {
            get
            {
                return _scannerCols;
            }
            set
            {
                // The field is stored before the grid is changed, so it records the requested
                // count even when it already equals Columns.Count.
                _scannerCols = value;
                if (value < Columns.Count)
                {
                    // Columns are always taken from the right end. Each pass first drops the map
                    // entries of the current last column, then removes that column, so the next
                    // pass sees a new last column.
                    int cnt = Columns.Count - value;
                    string key;
                    for (int i = 0; i < cnt; ++i)
                    {
                        for (int j = 0; j < Rows.Count; ++j)
                        {
                            key = GetKey(Columns.Count - 1, j);
                            if (_scanBoardRegionMap.ContainsKey(key))
                            {
                                _scanBoardRegionMap.Remove(key);
                            }
                        }
                        Columns.RemoveAt(Columns.Count - 1);

                    }
                }
                else if (value > Columns.Count)
                {
                    int cnt = value - Columns.Count;
                    int addIndex =  Columns.Count;
                    for (int i = 0; i < cnt; ++i)
                    {
                        // Header text is 1-based. For example, the column at index 4 gets the name
                        // "Column4" and the header "5".
                        Columns.Add("Column" + addIndex.ToString(), (addIndex +1).ToString());
                        // New columns take the current zoom, unlike the constructor, which uses
                        // the unscaled width.
                        this.Columns[addIndex].Width = (int)(_scannerGridWidth * _zoomCount);
                        this.Columns[addIndex].ReadOnly = true;
                        this.Columns[addIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                        for (int j = 0; j < Rows.Count; ++j)
                        {
                            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                            info.Width = 0;
                            info.Height = 0;
                            // Dictionary.Add throws if the key already exists, so the map must
                            // hold no entry for a column that is being added. The shrink branch
                            // keeps that true by removing entries together with their columns.
                            _scanBoardRegionMap.Add(GetKey(addIndex, j), info);
                            this.Columns[addIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            // A fresh entry has zero width and height. It renders as a box with
                            // empty labels and the sizes 0, or as nothing if that text does not
                            // fit.
                            this[addIndex, j].Value = GetScannerInfoText(info);

                            this[addIndex, j].Style.SelectionBackColor = Color.FromArgb(63, 0, 0);
                            this[addIndex, j].Style.SelectionForeColor = Color.FromArgb(64, 127, 127);
                        }
                        ++addIndex;
                    }
                }
                ClearSelection();
            }
        }

        [Description("接收卡行数")]
        public int ScannerRows
        {
            get
            {
                return _scannerRows;
            }
            set
            {
                // Works like ScannerCols, but on rows. Keys here are built as GetKey(column, row),
                // with the row index second.
                _scannerRows = value;
                if (value < Rows.Count)
                {
                    int cnt = Rows.Count - value;
                    string key;
                    for (int i = 0; i < cnt; ++i)
                    {
                        for (int j = 0; j < Columns.Count; ++j)
                        {
                            // Always targets the last row. It is removed after its entries, so
                            // Rows.Count drops by one on each pass.
                            key = GetKey(j, Rows.Count - 1);
                            if (_scanBoardRegionMap.ContainsKey(key))
                            {
                                _scanBoardRegionMap.Remove(key);
                            }
                        }
                        Rows.RemoveAt(Rows.Count - 1);
                    }
                }
                else if (value > Rows.Count)
                {
                    int cnt = value - Rows.Count;
                    int addIndex = Rows.Count;
                    // Set before Rows.Add so that every added row is created at the zoomed height.
                    RowTemplate.Height = (int)(_scannerGridHeight * _zoomCount);
                    this.Rows.Add(cnt);
                    for (int i = 0; i < cnt; ++i)
                    {
                        // Row headers are 1-based. For example, row index 0 shows "1".
                        this.Rows[addIndex].HeaderCell.Value = (addIndex + 1).ToString();
                        for (int j = 0; j < Columns.Count; ++j)
                        {
                            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                            info.Width = 0;
                            info.Height = 0;

                            _scanBoardRegionMap.Add(GetKey(j, addIndex), info);
                            this.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            this[j, addIndex].Value = GetScannerInfoText(info);
                            this[j, addIndex].Style.SelectionBackColor = Color.FromArgb(63, 0, 0);
                            this[j, addIndex].Style.SelectionForeColor = Color.FromArgb(64, 127, 127);
                        }
                        ++addIndex;
                    }
                }
                ClearSelection();
            }
        }

        /// <summary>
        /// Read only by the ScannerGridWidth and ScannerGridHeight setters. While it is true, those
        /// setters ignore new values.
        /// </summary>
        private bool _bScannerGridAutoSize = true;
        /// <summary>
        /// Base cell size in pixels at zoom 1.0. Drawn sizes and the text-fit checks multiply it by
        /// the zoom, for example 95 * 0.5 = 47 px wide after the int cast.
        /// </summary>
        private int _scannerGridWidth = 95;
        private int _scannerGridHeight = 80;

        /// <summary>
        /// Current zoom factor, kept between 0.30 and 2.00 by the wheel handler. Assigning it
        /// directly does not resize cells. ResetScannerRegionSize(float) resizes them and then
        /// stores the value here.
        /// </summary>
        public float _zoomCount = 1.0f; 

        /// <summary>
        /// Named colour sets registered through AddScannerColor and applied by
        /// SetScannerRegionInfo. The key is any string the caller chooses.
        /// </summary>
        private Dictionary<string, ScannerColor> _scannerColorMap = new Dictionary<string, ScannerColor>();
        /// <summary>
        /// One entry per cell under the key GetKey(col, row). The constructor and the two count
        /// setters keep it the same shape as the grid.
        /// </summary>
        private Dictionary<string, ScanBoardRegionInfo> _scanBoardRegionMap = new Dictionary<string, ScanBoardRegionInfo>();
        [Description("是否自动按显示内容调整接收卡的大小")]
        public bool IsScannerGridAutoSize
        {
            get
            {
                return _bScannerGridAutoSize;
            }
            set
            {
                _bScannerGridAutoSize = value;
                if (_bScannerGridAutoSize)
                {
                }
            }
        }
        [Description("接收卡格子的宽度，IsScannerGridAutoSize为true，该参数无效")]
        [System.ComponentModel.DefaultValueAttribute(100)]
        public int ScannerGridWidth
        {
            get
            {
                return _scannerGridWidth;
            }
            set
            {
                if (_bScannerGridAutoSize)
                {
                }
                else
                {
                    // Applies the raw width without multiplying by _zoomCount. A zoomed grid
                    // returns to the base width here.
                    _scannerGridWidth = value;
                    for (int i = 0; i < Columns.Count; ++i)
                    {
                        Columns[i].Width = _scannerGridWidth;
                    }
                }
            }
        }

        /// <summary>
        /// True between a KeyDown that carries the Control modifier and the next KeyUp. The wheel
        /// handler zooms only while it is set.
        /// </summary>
        private bool isDoCtrl = false;

        [Description("接收卡格子的高度，IsScannerGridAutoSize为true，该参数无效")]
        [System.ComponentModel.DefaultValueAttribute(100)]
        public int ScannerGridHeight
        {
            get
            {
                return _scannerGridHeight;
            }
            set
            {
                if (_bScannerGridAutoSize)
                {
                }
                else
                {
                    // Like ScannerGridWidth, this applies the unscaled height to every existing
                    // row, and it does so only when auto size is off.
                    _scannerGridHeight = value;
                    for (int i = 0; i < Rows.Count; ++i)
                    {
                        Rows[i].Height = _scannerGridHeight;
                    }
                }
            }
        }
        [Description("水平滚动条")]
        public ScrollBar HorizontalScrollBarEx
        {
            get
            {
                return base.HorizontalScrollBar;
            }
        }
        [Description("垂直滚动条")]
        public ScrollBar VerticalScrollBarEx
        {
            get
            {
                return base.VerticalScrollBar;
            }
        }

        public bool IsVirtualSender
        {
            get
            {
                return _isVirtualSender;
            }
            set
            {
                // Selects the matching formatter through ScreenModel. _isVirtualSender is also
                // read directly by the short text and by the old formatter.
                _isVirtualSender = value;
                if (_isVirtualSender)
                {
                    this.ScreenModel = ScreenConfigModle.VirtualSender;
                }
                else
                {
                    this.ScreenModel = ScreenConfigModle.Normal;
                }
            }
        }

        /// <summary>
        /// Starts as Normal, but no formatter is created until ScreenModel or IsVirtualSender is
        /// assigned. Until then GetScannerRegionInfoText uses GetScannerRegionInfoTextOld.
        /// </summary>
        private ScreenConfigModle _screenModel = ScreenConfigModle.Normal;

        public ScannerDataGridView()
        {
            // Creates an empty grid. Cells appear once ScannerCols and ScannerRows are set.
            InitScannerDataGridViewSetting();
        }

        public ScannerDataGridView(int scannerCols, int scannerRows)
        {
            // The counts are stored directly instead of going through the setters, and the columns
            // and rows are built below at zoom 1.0.
            _scannerCols = scannerCols;
            _scannerRows = scannerRows;
            InitScannerDataGridViewSetting();
            for (int i = 0; i < scannerCols; ++i)
            {
                Columns.Add("Column" + i.ToString(), (i + 1).ToString());
                this.Columns[i].Width = _scannerGridWidth;
                this.Columns[i].ReadOnly = true;
                this.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Adds all rows in one call, then numbers them and fills one map entry and one text
            // per cell.
            this.Rows.Add(scannerRows);
            for (int j = 0; j < scannerRows; ++j)
            {
                this.Rows[j].HeaderCell.Value = (j + 1).ToString();
                this.Rows[j].Height = _scannerGridHeight;
                for (int i = 0; i < scannerCols; ++i)
                {
                    // Wrapping lets the multi-line card text break across lines inside the cell.
                    // Resize sets the same mode again for every cell.
                    this[i, j].Style.WrapMode = DataGridViewTriState.True;

                    ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                    info.Width = 0;
                    info.Height = 0;
                    _scanBoardRegionMap.Add(GetKey(i, j), info);
                    this.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this[i, j].Value = GetScannerInfoText(info);

                }
            }
            ClearSelection();
        }

        private void InitScannerDataGridViewSetting()
        {
            // These defaults apply to cells without their own style. Cells added later by the
            // count setters override the selection colours one by one.
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.DefaultCellStyle.BackColor = Color.White;
            this.DefaultCellStyle.ForeColor = Color.DarkGray;
            this.DefaultCellStyle.SelectionBackColor = Color.FromArgb(16, 0, 47);
            this.DefaultCellStyle.SelectionForeColor = Color.FromArgb(192, 95, 255);

            this.AllowUserToAddRows = false;
            this.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.AllowUserToResizeColumns = false;
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.AllowUserToResizeRows = false;
            // The key handlers track the Ctrl state that the mouse-wheel handler needs in order to
            // zoom.
            this.KeyUp += new KeyEventHandler(ScannerDataGridView_KeyUp);
            this.KeyDown += new KeyEventHandler(ScannerDataGridView_KeyDown);
            this.MouseWheel += new MouseEventHandler(ScannerDataGridView_MouseWheel);
        }

        public void ScannerDataGridView_MouseWheel(object sender, MouseEventArgs e)
        {
            // Holds the new zoom as a percentage. The starting 30 is never reported, because every
            // path that reaches the event recomputes it.
            int zoomCout = 30;
            if (this.isDoCtrl)
            {
                // Wheeling forward shrinks the cells and wheeling back enlarges them. For example,
                // 1.00 becomes 0.99 or 1.01.
                if (e.Delta > 0)
                {
                    if (_zoomCount > 0.3f)
                    {
                        // The +0.1 absorbs float error before the int cast. A zoom stored as
                        // 0.98999 still yields 99, then 98 after the step.
                        zoomCout = (int)(_zoomCount * 100 + 0.1);
                        zoomCout = zoomCout - 1;
                        // The lower check is strict, so 0.31 can still step to 0.30, and from 0.30
                        // further forward wheeling is ignored.
                        _zoomCount = zoomCout / (float)100;

                    }
                    else
                    {
                        return;
                    }
                }
                else if (e.Delta < 0)
                {
                    // The upper check is also strict, so the largest value reached is 2.00, for
                    // example from 1.99.
                    if (_zoomCount < 2)
                    {
                        zoomCout = (int)(_zoomCount * 100 + 0.1);
                        zoomCout = zoomCout + 1;
                        _zoomCount = zoomCout / (float)100;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                // Resizes every cell and refills its text for the new zoom, then stores the same
                // value in _zoomCount again.
                ResetScannerRegionSize(_zoomCount);
                
                if (UpDateZoomDataEvent != null)
                {
                    // Passes the integer percentage, for example 99 for a zoom of 0.99.
                    UpDateZoomDataEvent(zoomCout);
                }
            }

        }

        public void ScannerDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed with Ctrl held sets the flag. Any other key press clears it.
            if (e.Control)
            {
                isDoCtrl = true;
            }
            else
            {
                isDoCtrl = false;
            }

        }

        public void ScannerDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key clears the flag, even if Ctrl itself is still held.
            isDoCtrl = false;
        }

        /// <summary>
        /// 更新该对象
        /// </summary>
        public void UpdateAllScanner()
        {
            int rowCnt = Rows.Count;
            int colCnt = Columns.Count;
            for (int i = 0; i < colCnt; ++i)
            {
                for (int j = 0; j < rowCnt; ++j)
                {
                    ScanBoardRegionInfo info=new ScanBoardRegionInfo();
                    // If the key is missing, info stays a fresh default object and that is what
                    // gets rendered. The result flag is not checked.
                    bool result = GetScannerRegionInfo(i, j, ref info);
                    this.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Re-rendering is needed after the labels change, because cells hold finished
                    // strings rather than a live binding.
                    this[i, j].Value = GetScannerInfoText(info);
                }
            }
        }

        public void AddScannerColor(string clrKey, ScannerColor clrInfo)
        {
            // For an existing key, the registered object's colours are overwritten in place. Cells
            // that were painted earlier keep their old colours, because Color values were copied
            // into their styles. Only later SetScannerRegionInfo calls pick up the change.
            if (_scannerColorMap.ContainsKey(clrKey))
            {
                _scannerColorMap[clrKey].BackColor = clrInfo.BackColor;
                _scannerColorMap[clrKey].ForeColor = clrInfo.ForeColor;
                _scannerColorMap[clrKey].SelBackColor = clrInfo.SelBackColor;
                _scannerColorMap[clrKey].SelForeColor = clrInfo.SelForeColor;
            }
            else
            {
                // For a new key, the caller's object itself is stored, so a later update with the
                // same key changes that object.
                _scannerColorMap.Add(clrKey, clrInfo);
            }
        }

        public bool SetScannerRegionInfo(int colIndex, int rowIndex, string clrKey, ScanBoardRegionInfo info)
        {
            // Returns false only for a null info. An unknown cell, an unknown colour key or an
            // index outside the grid still returns true, with nothing changed for the missing
            // parts.
            if (null == info)
            {
                return false;
            }
            string key = GetKey(colIndex, rowIndex);
            ScannerColor clr = null;
            ScanBoardRegionInfo sbr = null;
            if (_scanBoardRegionMap.ContainsKey(key))
            {
                sbr = _scanBoardRegionMap[key];
            }
            if (_scannerColorMap.ContainsKey(clrKey))
            {
                clr = _scannerColorMap[clrKey];
            }
            // The stored entry is filled from info through CopyTo, so the map keeps the same
            // object and any reference from GetScannerRegionInfoNew sees the new values.
            if (null != sbr)
            {
                //逐一赋值
                info.CopyTo(sbr);
                // The map lookup alone does not prove the cell exists, so the indices are checked
                // against the live grid before it is touched.
                if (colIndex >= 0 && colIndex < Columns.Count && rowIndex >= 0 && rowIndex < Rows.Count)
                {

                    if (_bScannerGridAutoSize)
                    {
                    }
                    this.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // The text is rendered from the caller's info, which now matches the stored
                    // entry, and must fit the current zoom.
                    this[colIndex, rowIndex].Value = GetScannerInfoText(info);

                    // Without a registered colour key, the cell keeps its existing style colours.
                    if (clr != null)
                    {
                        this[colIndex, rowIndex].Style.BackColor = clr.BackColor;
                        this[colIndex, rowIndex].Style.ForeColor = clr.ForeColor;
                        this[colIndex, rowIndex].Style.SelectionBackColor = clr.SelBackColor;
                        this[colIndex, rowIndex].Style.SelectionForeColor = clr.SelForeColor;
                    }
                }
            }
            return true;
        }

        public bool GetScannerRegionInfo(int colIndex, int rowIndex, ref ScanBoardRegionInfo info)
        {
            string key = GetKey(colIndex, rowIndex);
            if (_scanBoardRegionMap.ContainsKey(key))
            {
                // Copies into the caller's object, so info must be non-null. The stored entry
                // stays private to the map.
                _scanBoardRegionMap[key].CopyTo(info);
                return true;
            }
            // A missing key leaves info as it was passed in.
            return false;
        }

        public bool GetScannerRegionInfoNew(int colIndex, int rowIndex, ref ScanBoardRegionInfo info)
        {
            string key = GetKey(colIndex, rowIndex);
            if (_scanBoardRegionMap.ContainsKey(key))
            {
                // Hands back the stored object itself. Changes the caller makes to it alter the
                // map, but the cell text is not redrawn.
                info = _scanBoardRegionMap[key];
                return true;
            }
            return false;
        }

        public bool IsGridHasRegionInfo(int colIndex, int rowIndex)
        {
            string key = GetKey(colIndex, rowIndex);
            if (_scanBoardRegionMap.ContainsKey(key))
            {
                ScanBoardRegionInfo info = _scanBoardRegionMap[key];
                // Only a non-blank entry with zero width or height counts as empty. For example,
                // Width 0 with SenderIndex 255 returns true.
                if ((info.Width == 0 || info.Height == 0) && (info.SenderIndex != 255))
                {
                    return false;
                }
            }
            // A key that is not in the map also returns true.
            return true;
        }
        /// <summary>
        /// Static, so every grid instance shares one signal.
        /// </summary>
        private static AutoResetEvent myEvent = new AutoResetEvent(false);
        public void ResetScannerRegionSize()
        {
            // Restores the unscaled size without touching _zoomCount or the cell text.
            for (int i = 0; i < Columns.Count; ++i)
            {
                this.Columns[i].Width = _scannerGridWidth;
            }
            for (int i = 0; i < Rows.Count; ++i)
            {
                this.Rows[i].Height = _scannerGridHeight;
            }
        }

        /// <summary>
        /// This resizes all cells first and then refills the text in 15 x 15 blocks.
        /// </summary>
        public void ResetScannerRegionSize(float zoomCount) 
        {
            for (int i = 0; i < Columns.Count; ++i)
            {
                this.Columns[i].Width =(int)( _scannerGridWidth * zoomCount);
            }
            for (int i = 0; i < Rows.Count; ++i)
            {
                this.Rows[i].Height = (int)(_scannerGridHeight * zoomCount);
            }

            int  start= 0;
            int  end =0;
            int  startcol = 0;
            int  endcol= 0;
            // Block edge length. For example, 40 rows split into row blocks 0-15, 15-30 and 30-40,
            // with the last block taking the remainder.
            int num = 15;
            // The <= adds one more block for the remainder. When the count is a multiple of 15,
            // that block has start == end and does nothing.
            for (int i = 0; i <= Rows.Count / num; i++)
            {
                if (i == Rows.Count / num)
                {
                    start = num * i;
                    end = Rows.Count;
                }
                else
                {
                    start = num * i;
                    end = start+num;
                }

                for (int j = 0; j <= Columns.Count/num; j++)
                {
                    if (j == Columns.Count / num)
                    {
                        startcol = num * j;
                        endcol = Columns.Count;
                    }
                    else
                    {
                        startcol = num * j;
                        endcol =startcol+ num;
                    }

                    // Resize unboxes these in exactly this order and with these types: four ints
                    // and a float.
                    object[] param = new object[5] {start,end,startcol,endcol,zoomCount};
                    Resize(param);
                }
            }

            // The blocks ran on this thread, so the last one has already set the event and this
            // wait only takes that signal back.
            myEvent.WaitOne(3000);
            // Stored only after the refill. Until then GetScannerInfoText still measures against
            // the old zoom, while Resize has used the passed value.
            _zoomCount = zoomCount;
        }

        private void Resize(object state)
        {
            object[] param = state as object[];
            int start = (int)param[0];
            int end = (int)param[1];

            int startcol = (int)param[2];
            int endcol = (int)param[3];

             // Unboxing requires the exact boxed type, so the fifth slot must hold a float, not a
             // double.
             float zoomCount=(float)param[4];
            for (int i = start; i < end; ++i)
            {
                for (int j = startcol; j < endcol; ++j)
                {
                    this[j, i].Style.WrapMode = DataGridViewTriState.True;
                    ScanBoardRegionInfo RegionInfo = new ScanBoardRegionInfo();
                    string key = GetKey(j, i);

                    if (_scanBoardRegionMap != null)
                    {
                        if (_scanBoardRegionMap.ContainsKey(key))
                        {
                            // Works on a clone so that rendering never changes the stored entry. A
                            // missing key renders a fresh default object instead.
                            RegionInfo = (ScanBoardRegionInfo)_scanBoardRegionMap[key].Clone();
                        }
                    }

                    Size sz = GetScannerRegionInfoSize(RegionInfo);
                    // Compares the measured text, with 2 px of padding, against the zoomed cell.
                    // For example, with a width of 95 and a zoom of 0.5 the text must be at most
                    // 47.5 px wide.
                    if (sz.Width <= _scannerGridWidth * zoomCount && sz.Height <= _scannerGridHeight * zoomCount)
                    {
                        this[j, i].Value = GetScannerRegionInfoText(RegionInfo);
                    }
                    else
                    {
                        sz = GetScannerRegionShortInfoSize(RegionInfo);
                        if (sz.Width <= _scannerGridWidth * zoomCount && sz.Height <= _scannerGridHeight * zoomCount)
                        {
                            this[j, i].Value = GetScannerRegionShortInfoText(RegionInfo);
                        }
                        else
                        {
                            // Neither form fits, so the cell is left blank rather than showing
                            // clipped text.
                            this[j, i].Value = null;
                        }
                    }
                }
            }
            // Only the block that reaches both the last row and the last column signals. If
            // several blocks do this because the counts are multiples of 15, the auto-reset event
            // still holds a single signal.
            if (end == Rows.Count && endcol == Columns.Count)
            {
                myEvent.Set();
            }
        }

        public void UpdateLanguage(Hashtable _hsTable, Hashtable _hsProxyTable)
        {
            // Same as the three-argument overload, with the flag set to false.
            UpdateLanguage(_hsTable, _hsProxyTable, false);
        }

        public void UpdateLanguage(Hashtable _hsTable, Hashtable _hsProxyTable, bool useDistribute)
        {
           
            string ret = string.Empty;

            // Each key found in _hsTable replaces one shared label. A missing key keeps the
            // previous text.
            if (CustomTransform.GetLanguageString("SenderIndex", _hsTable, out ret))
            { 
                stc_ScannerInfoName[0] = ret; 
            }
            if (CustomTransform.GetLanguageString("NetPortIndex", _hsTable, out ret))
            {
                stc_ScannerInfoName[1] = ret; 
            }
            if (CustomTransform.GetLanguageString("DVIIndex11", _hsTable, out ret))
            {
                stc_ScannerInfoName[5] = ret; 
            }
            if (CustomTransform.GetLanguageString("ScannerIndex", _hsTable, out ret))
            {
                stc_ScannerInfoName[2] = ret; 
            }
            if (CustomTransform.GetLanguageString("Width", _hsTable,out ret))
            {
                stc_ScannerInfoName[3] = ret; 
            }
            if (CustomTransform.GetLanguageString("Height", _hsTable, out ret))
            {
                stc_ScannerInfoName[4] = ret; 
            }
            if (CustomTransform.GetLanguageString("SetBlank", _hsTable, out ret))
            { 
                stc_EmptyName = ret; 
            }
            // Only this instance is redrawn, although the labels changed for all instances.
            UpdateAllScanner();
        }



        private Size GetScannerRegionInfoSize(ScanBoardRegionInfo info)
        {
            SizeF sz;
            // Each call creates and disposes its own Graphics to measure the full text in the
            // control's font.
            using (Graphics g = CreateGraphics()) sz = g.MeasureString(GetScannerRegionInfoText(info), this.Font);
            // Adds 2 px to each dimension and truncates. For example, a measured 60.7 x 39.2
            // becomes 62 x 41.
            return new Size((int)(sz.Width + 2), (int)(sz.Height + 2));
        }


        #region 屏体配置新方式(增加系统文件控制屏体显示)

        /// <summary>
        /// 每种屏体模式都对应的格式信息
        /// </summary>
        private ScannerRegionInfoTextFormatBase _regionFormat;

        /// <summary>
        /// 获取和设置屏体配置模式
        /// </summary>
        public ScreenConfigModle ScreenModel
        {
            get { return _screenModel; }
            set
            {
                // Changing the mode swaps the formatter at once, but existing cell text stays as
                // it was until the next render.
                _screenModel = value;
                ResetScannerRegionInfoTextFormat(value);
            }
        }

        /// <summary>
        /// 刷新状态配置对象
        /// </summary>
        /// <param name="screenModel"></param>
        private void ResetScannerRegionInfoTextFormat(ScreenConfigModle screenModel)
        {
            switch (screenModel)
            {
                case ScreenConfigModle.Normal:
                    _regionFormat = new ScannerRegionInfoTextFormatNormal();
                    break;
                case ScreenConfigModle.VirtualSender:
                    _regionFormat = new ScannerRegionInfoTextFormatVirtualSender();
                    break;
                case ScreenConfigModle.TwoInFour:
                    _regionFormat = new ScannerRegionInfoTextFormatTwoInFour();
                    break;
                case ScreenConfigModle.OneInEight:
                    _regionFormat = new ScannerRegionInfoTextFormatOneInEight();
                    break;
                // An unlisted mode leaves the previous formatter, or null, in place while
                // _screenModel still records the new value.
                default:
                    break;
            }
        }

        #region 屏体配置方式的格式化对象基类

        /// <summary>
        /// 每个对象
        /// </summary>
        private abstract class ScannerRegionInfoTextFormatBase
        {
            /// <summary>
            /// Records the mode that each subclass passes in. Format does not read it.
            /// </summary>
            public ScannerRegionInfoTextFormatBase(ScreenConfigModle mode)
            {
                _configMode = mode;
            }

            /// <summary>
            /// 将扫描卡信息格式化字符串
            /// </summary> 
            public abstract string Format(ScanBoardRegionInfo info,bool is1600AndDp);

            /// <summary>
            /// 扫描卡条带枚举
            /// </summary>
            private ScreenConfigModle _configMode = ScreenConfigModle.Normal;

            /// <summary>
            /// 获取扫描卡条带枚举
            /// </summary>
            public ScreenConfigModle ConfigMode { get { return _configMode; } }


            //是否为1600的双绿屏
            public bool Is1600AndDp = false;

            /// <summary>
            /// 检查扫描卡条带是否为定义盒
            /// </summary>
            /// <returns>是否为定义盒</returns>
            public bool RegionInfoIsDefine(ScanBoardRegionInfo info)
            {
                // Tested only after the blank check in every subclass, so SenderIndex 255 takes
                // priority.
                return CustomTransform.IsDefaultScanRegion(info);
            }

            /// <summary>
            /// 检查扫描卡条带是否为空盒
            /// </summary>
            /// <returns>是否为空盒</returns>
            public bool RegionInfoIsBLANK(ScanBoardRegionInfo info)
            {
                // A SenderIndex of 255 marks a blank box. It shows the blank label, and
                // IsGridHasRegionInfo treats it as filled even at zero size.
                return info.SenderIndex == 255;
            }
        }
        #endregion

        #region 普通格式化类

        /// <summary>
        /// 普通模式
        /// </summary>
        private class ScannerRegionInfoTextFormatNormal : ScannerRegionInfoTextFormatBase
        {
            public ScannerRegionInfoTextFormatNormal() : base(ScreenConfigModle.Normal) { }
            public override string Format(ScanBoardRegionInfo info, bool is1600AndDp)
            {
                StringBuilder builder = new StringBuilder();
                // The subclasses read the Is1600AndDp field, not the parameter.
                // GetScannerRegionInfoText sets both to the same value.
                if (RegionInfoIsBLANK(info))
                {
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[0]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[1]);
                    if (!Is1600AndDp)
                    {
                        builder.AppendLine();
                        // A DVIIndex of 255 prints the DVI label with no value. Any other index
                        // prints, for example, "DVI2".
                        if (info.DVIIndex == 255)
                        {
                            builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[5]);
                        }
                        else
                            builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[5], ("DVI" + info.DVIIndex.ToString()));
                    }
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[2], ScannerDataGridView.stc_EmptyName);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else if (RegionInfoIsDefine(info))
                {
                    // A define box shows every label empty except width and height, so its size
                    // can still be read.
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[0]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[1]);

                    if (!Is1600AndDp)
                    {
                        builder.AppendLine();
                        builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[5]);
                    }
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[2]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else
                {
                    // For example, SenderIndex 1, PortIndex 2, DVIIndex 0, ConnectIndex 3 and 128
                    // x 64 give the lines sender:1, port:2, DVI:DVI0, receiver:3, width:128 and
                    // height:64. AppendLine inserts Environment.NewLine between them.
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[0], info.SenderIndex);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[1], info.PortIndex);
                    if (!Is1600AndDp)
                    {
                        builder.AppendLine();
                        builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[5], ("DVI" + info.DVIIndex.ToString()));
                    }
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[2], info.ConnectIndex);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                return builder.ToString();
            }
        }
        #endregion

        #region 虚拟发送卡格式化类

        /// <summary>
        /// 虚拟模式
        /// </summary>
        private class ScannerRegionInfoTextFormatVirtualSender : ScannerRegionInfoTextFormatBase
        {
            public ScannerRegionInfoTextFormatVirtualSender() : base(ScreenConfigModle.VirtualSender) { }
            public override string Format(ScanBoardRegionInfo info, bool is1600AndDp)
            {
                StringBuilder builder = new StringBuilder();
                // The virtual format keeps only the receiving-card, width and height lines in each
                // case.
                if (RegionInfoIsBLANK(info))
                {
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[2], ScannerDataGridView.stc_EmptyName);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else if (RegionInfoIsDefine(info))
                {
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[2]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else
                {
                    // The connection index is the only card number shown, because this mode omits
                    // the sender and port lines.
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[2], info.ConnectIndex);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                return builder.ToString();
            }
        }
        #endregion

        #region 虚拟双四格式化类

        /// <summary>
        /// 虚拟四合一
        /// </summary>
        private class ScannerRegionInfoTextFormatTwoInFour : ScannerRegionInfoTextFormatBase
        {
            public ScannerRegionInfoTextFormatTwoInFour() : base(ScreenConfigModle.TwoInFour) { }
            public override string Format(ScanBoardRegionInfo info, bool is1600AndDp)
            {
                StringBuilder builder = new StringBuilder();
                if (RegionInfoIsBLANK(info))
                {
                    // Unlike Normal, this mode always prints the DVI line and ignores the 1600/DP
                    // flag.
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[0]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[1]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[5]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[2], ScannerDataGridView.stc_EmptyName);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else if (RegionInfoIsDefine(info))
                {
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[0]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[1]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[5]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[2]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else
                {
                    // A normal card renders as an empty string. It fits any cell, so
                    // GetScannerInfoText shows it as a blank cell.
                    return string.Empty;
                }
                return builder.ToString();
            }
        }
        #endregion

        #region 虚拟一八格式化类

        /// <summary>
        /// 虚拟一八
        /// </summary>
        private class ScannerRegionInfoTextFormatOneInEight : ScannerRegionInfoTextFormatBase
        {
            public ScannerRegionInfoTextFormatOneInEight() : base(ScreenConfigModle.OneInEight) { }
            public override string Format(ScanBoardRegionInfo info, bool is1600AndDp)
            {
                StringBuilder builder = new StringBuilder();
                // Same layout as Normal for blank and define boxes, except that the DVI line never
                // carries a value here.
                if (RegionInfoIsBLANK(info))
                {
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[0]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[1]);
                    if (!Is1600AndDp)
                    {
                        builder.AppendLine();
                        builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[5]);
                    }
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[2], ScannerDataGridView.stc_EmptyName);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else if (RegionInfoIsDefine(info))
                {
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[0]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[1]);
                    if (!Is1600AndDp)
                    {
                        builder.AppendLine();
                        builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[5]);
                    }
                    builder.AppendLine();
                    builder.AppendFormat("{0}:", ScannerDataGridView.stc_ScannerInfoName[2]);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[3], info.Width);
                    builder.AppendLine();
                    builder.AppendFormat("{0}:{1}", ScannerDataGridView.stc_ScannerInfoName[4], info.Height);
                }
                else
                {
                    // As in TwoInFour, an ordinary card gets no text in this mode.
                    return string.Empty;
                }
                return builder.ToString();
            }
        }
        #endregion
        #endregion

        #region 接收卡格式化(老代码)

        private Size GetScannerRegionShortInfoSize(ScanBoardRegionInfo info)
        {
            SizeF sz;
            using (Graphics g = CreateGraphics()) sz = g.MeasureString(GetScannerRegionShortInfoText(info), this.Font);
            return new Size((int)(sz.Width + 2), (int)(sz.Height + 2));
        }

        private string GetScannerRegionShortInfoText(ScanBoardRegionInfo info)
        {
            string strInfo = string.Empty;
            // Both kinds of empty box give an empty short text. Only an ordinary card gets the
            // compact form.
            if ((info.Width == 0 || info.Height == 0) && (info.SenderIndex != 255))    //判断是否为空盒子
            {
                return strInfo;
            }
            else if (info.SenderIndex == 255)
            {
                return strInfo;
            }
            else
            {
                // Reads _isVirtualSender rather than ScreenModel, so a grid switched to
                // VirtualSender through ScreenModel alone still shows the compact form.
                if (!_isVirtualSender)
                {
                    // For example, sender 1, port 2 and connection 3 give "1-2-3".
                    strInfo = info.SenderIndex.ToString() + "-" + info.PortIndex.ToString() + "-" + info.ConnectIndex.ToString();
                }
            }
            return strInfo;
        }

        private string GetScannerInfoText(ScanBoardRegionInfo info)
        {
            // Uses the _zoomCount field. During ResetScannerRegionSize(float), Resize does the
            // same check with the passed zoom instead.
            Size szInfo = GetScannerRegionInfoSize(info);
            if (szInfo.Width <= _scannerGridWidth * _zoomCount && szInfo.Height <= _scannerGridHeight * _zoomCount)
            {
                return GetScannerRegionInfoText(info);
            }
            else
            {
                szInfo = GetScannerRegionShortInfoSize(info);
                if (szInfo.Width <= _scannerGridWidth * _zoomCount && szInfo.Height <= _scannerGridHeight * _zoomCount)
                {
                    return GetScannerRegionShortInfoText(info);
                }
                else
                {
                    // null clears the cell display. Callers assign the result straight to the cell
                    // Value.
                    return null;
                }
            }
        }


        private string GetScannerRegionInfoText(ScanBoardRegionInfo info)
        {
            if (_regionFormat != null)
            {
                // Copied on each render, so a change to Is1600AndDP takes effect at the next
                // redraw without re-creating the formatter.
                _regionFormat.Is1600AndDp = this.Is1600AndDP;
                return _regionFormat.Format(info,_regionFormat.Is1600AndDp);
            }
            else
            {
                // Used until a formatter exists, which means until ScreenModel or IsVirtualSender
                // has been assigned.
                return GetScannerRegionInfoTextOld(info);
            }
        }

        private string GetScannerRegionInfoTextOld(ScanBoardRegionInfo info)
        {
            string strInfo = string.Empty;
            // Three cases, in this order: a zero-size non-blank box, a blank box with SenderIndex
            // 255, and an ordinary card. The lines are joined with "\n" instead of AppendLine.
            if ((info.Width == 0 || info.Height == 0) && (info.SenderIndex != 255))    //判断是否为空盒子
            {
                if (!_isVirtualSender)
                {
                    // In virtual-sender mode the sender and port lines are dropped, and the text
                    // starts at the receiving-card label.
                    strInfo = stc_ScannerInfoName[0] + ":" + "\n" + stc_ScannerInfoName[1] + ":" + "\n";
                }
                strInfo = strInfo + stc_ScannerInfoName[2] + ":" + "\n" + stc_ScannerInfoName[3] + ":" + info.Width.ToString() + "\n" + stc_ScannerInfoName[4] + ":" + info.Height.ToString();
            }
            else if (info.SenderIndex == 255)
            {
                if (!_isVirtualSender)
                {
                    strInfo = stc_ScannerInfoName[0] + ":" + "\n" + stc_ScannerInfoName[1] + ":" + "\n";
                }
                strInfo = strInfo + stc_ScannerInfoName[2] + ":" + stc_EmptyName + "\n" + stc_ScannerInfoName[3] + ":" + info.Width.ToString() + "\n" + stc_ScannerInfoName[4] + ":" + info.Height.ToString();
            }
            else
            {
                if (!_isVirtualSender)
                {
                    strInfo = stc_ScannerInfoName[0] + ":" + info.SenderIndex.ToString() + "\n" + stc_ScannerInfoName[1] + ":" + info.PortIndex.ToString() + "\n";
                }
                strInfo = strInfo + stc_ScannerInfoName[2] + ":" + info.ConnectIndex.ToString() + "\n" + stc_ScannerInfoName[3] + ":" + info.Width.ToString() + "\n" + stc_ScannerInfoName[4] + ":" + info.Height.ToString();
            }
            return strInfo;
        }

        #endregion

        private string GetKey(int colIndex, int rowIndex)
        {
            // Column first, then row. For example, column 3 of row 0 gives "3-0".
            return colIndex.ToString() + "-" + rowIndex.ToString();
        }

        private string GetScannerClrKey(byte senderIndex, byte portIndex)
        {
            // Built in the same hyphen form as GetKey, from a sender index and a port index, for
            // example "2-5".
            return senderIndex.ToString() + "-" + portIndex.ToString();
        }

        #region 接收卡使用的数据结构体

        /// <summary>
        /// Colour set for cell styles: back and fore colours for normal display and for selection.
        /// Unset fields keep the defaults shown.
        /// </summary>
        public class ScannerColor
        {
            public Color BackColor = Color.LightBlue;
            public Color ForeColor = Color.Green;
            public Color SelBackColor = Color.LightGreen;
            public Color SelForeColor = Color.Blue;
            public ScannerColor() { }
        }

        /// <summary>
        /// Holder that pairs a cell position with its region info. Nothing in this class reads it.
        /// </summary>
        public class ScanBoardRegionLocation
        {
            #region 成员变量
            public int colIndex;				//列索引
            public int rowIndex;				//行索引

            public ScanBoardRegionInfo sacnBoInfo;	//扫描卡区域信息
            #endregion
            public ScanBoardRegionLocation()
            {

            }
        }

        #endregion

        private string TraceInfoHead()
        {
            string strRet = "";
            // Prefix made from the running application domain's friendly name and the class name.
            return strRet = System.AppDomain.CurrentDomain.FriendlyName + "--ScannerDataGridView: >>>>";
        }

        #region 事件处理函数
        /// <summary>
        /// Receives the zoom as a whole percentage, for example 101 for 1.01.
        /// </summary>
        public delegate void UpDateZoomDataEventHandle(int data);
        #endregion
    }
}
