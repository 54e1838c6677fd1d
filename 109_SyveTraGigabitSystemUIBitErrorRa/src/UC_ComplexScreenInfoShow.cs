/*
 * Shows the scan boards of one or more LED displays as rows of a read-only grid and colours each
 * row's status cell from bit-error results. Callers add boards into the shared
 * _curAllScanBoardMonitorInfList, then call InvalidateAllScanBoardInfo to match the grid row count
 * to that list and repaint every row; assigning ScanBitErrorRateList repaints the rows with new
 * results. Row index equals list index, so the list and the grid must be in step before any
 * repaint. Localised texts come from a hashtable loaded by UpdateLanguage, are copied into string
 * fields on Load, and reach the column headers when visibility changes. Hovering a status cell
 * shows a tooltip with port, screen number and error state.
 */
using Nova.Control;
using SyveTra.GigabitSystem.BERDetection;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    /// <summary>
    /// 复合屏信息
    /// </summary>
    public partial class UC_ComplexScreenInfoShow : UserControl
    {
        /// <summary>
        /// 控制信息提示框
        /// </summary>
        CustomToolTip _customToolTip = null;
        
        /// <summary>
        /// 当前所有的接收卡信息
        /// </summary>
        List<ScanCarInfo> _curAllScanBoardMonitorInfList = null;
        
        /// <summary>
        /// 扫结果信息
        /// </summary>
        List<BitErrorRateRequestData> _scanBitErrorRateList = null;
        
        /// <summary>
        /// hash表
        /// </summary>
        Hashtable _hashTable = null;

        /// <summary>
        /// langfile
        /// </summary>
        string _langFileName = string.Empty;

        /// <summary>
        /// Header of the status column and prefix of the tooltip's status line; empty until the
        /// Load handler fills it.
        /// </summary>
        string _scanStateStr = "";

        string _infoStr = "";

        string _senderIndexStr = "";

        string _portIndexStr = "";

        string _connectIndexStr = "";

        string _startXStr = "";

        string _startYStr = "";

        string _scanBordWidthStr = "";

        string _scanBordHeightStr = "";

        string _bitErrorCountStr = "";

        /// <summary>
        /// Word placed between port name and screen number in the first tooltip line.
        /// </summary>
        string _screenStr = "";

        string _unknownStr = "";

        /// <summary>
        /// Fixed width of every column but the first, and the minimum width of the first.
        /// </summary>
        private static Int32 ColDefaultWidth = 80;

        /// <summary>
        /// Setting stores the given list as is, null included, and repaints every row at once, so
        /// the grid must already have a row for each board (call InvalidateAllScanBoardInfo after
        /// adding boards) or the cell indexer fails.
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

                _scanBitErrorRateList = value;

                UpdateAllScanBoardInfo();
            }
        }
                                             
        /// <summary>
        /// Falls back to the control's own font when there is no tooltip, and a set is then
        /// dropped; the constructor creates the tooltip, so normally the tooltip font is used.
        /// </summary>
        public System.Drawing.Font CustomToolTipFont
        {
            get
            {
                if (_customToolTip != null)
                {
                    return _customToolTip.TipContentFont;
                }

                return this.Font;
            }
            set
            {
                if (_customToolTip != null)
                {
                    _customToolTip.TipContentFont = value;
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ComplexScreenInfoShow()
        {      
            // The designer code must run first so the grid exists before its events are hooked and
            // its columns are added.
            InitializeComponent();

            InitComplexScreenInfo();
        }
                       
        /// <summary>
        /// Call before the control loads: the Load handler uses the built-in texts when either the
        /// file name or the table is missing. Headers built in the constructor ran before any table
        /// existed and so start empty.
        /// </summary>
        public void UpdateLanguage(string langFileName)
        {
            _langFileName = langFileName;
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_BitErrorRateDetection_String", out _hashTable);  
        }

        /// <summary>
        /// 比指定的LEDDisplay对象添加到整个大图标里
        /// </summary>
        /// <param name="ledDisplayList"></param>
        /// <param name="tableIndex"></param>
        public void AddComplexScreenScanBoardInfoList(List<LEDDisplay> ledDisplayList, int tableIndex)
        {
            // Appends without checking for duplicates; tableIndex is cast to byte, so 256 becomes
            // screen 0 and shows as "1" in the tooltip.
            foreach (LEDDisplay ledDisplay in ledDisplayList)
            {
                string commPortName = ledDisplay.ComeName;

                foreach (ScanBoardRegionInfo scanBoardRegionInfo in ledDisplay.ScanBoardRegionInfoList)
                {
                    ScanCarInfo monitorInfo = new ScanCarInfo();
                    monitorInfo.CommPortName = commPortName;
                    monitorInfo.SBColIndex = -1; // 无效行列值
                    monitorInfo.SBRowIndex = -1;
                    monitorInfo.ScreenIndex = (byte)tableIndex;
                    monitorInfo.ScanBordInfo = scanBoardRegionInfo;
                    // Every board starts with non-null MonitorData, which UpdateOneScanBoardInfo
                    // dereferences for the bit-error column.
                    monitorInfo.MonitorData = new MonitorBitErrorRateData();

                    _curAllScanBoardMonitorInfList.Add(monitorInfo);
                }
            }
        }

        /// <summary>
        /// 清空所有的信息
        /// </summary>
        public void ClearAllMonitorInfo()
        {
            // Only the list is emptied; the grid keeps its rows until InvalidateAllScanBoardInfo
            // trims them.
            if (_curAllScanBoardMonitorInfList == null)
            {
                return;
            }
              
            _curAllScanBoardMonitorInfList.Clear();
        }

        /// <summary>
        /// 无效所有的扫描板信息
        /// </summary>
        public void InvalidateAllScanBoardInfo()
        {           
            int allSBCount = _curAllScanBoardMonitorInfList.Count;

            // Extra rows are removed from the top, e.g. 10 rows and 7 boards removes row 0 three
            // times; which rows go does not matter because every remaining row is rewritten below.
            if (this.dbfDataGridView_ComplexScreenInfo.RowCount > allSBCount)
            {
                int removeRowCount = this.dbfDataGridView_ComplexScreenInfo.RowCount - allSBCount;
                for (int i = 0; i < removeRowCount; i++)
                {
                    this.dbfDataGridView_ComplexScreenInfo.Rows.RemoveAt(0);
                }
            }
            else if (this.dbfDataGridView_ComplexScreenInfo.RowCount < allSBCount)
            {
                // Growing RowCount adds blank rows that the repaint then fills.
                this.dbfDataGridView_ComplexScreenInfo.RowCount = allSBCount;
            }

            this.dbfDataGridView_ComplexScreenInfo.Columns[0].HeaderText = _scanStateStr;

            // 恢复所有
            UpdateAllScanBoardInfo();
        }

        /// <summary>
        /// 更新所有的扫描板信息
        /// </summary>
        private void UpdateAllScanBoardInfo()
        {
            // 更新每个板子信息            
            Color backColor = Color.Gray;
            string displayStr = "";
            string objRectKye = "";
            MonitorBitErrorRateData curMonitorData = null;
            // Each list entry paints the grid row with the same index; null entries are skipped
            // and their row keeps its old content.
            for (int rowGridIndex = 0; rowGridIndex < _curAllScanBoardMonitorInfList.Count; rowGridIndex++)
            {
                if (_curAllScanBoardMonitorInfList[rowGridIndex] == null)
                {
                    continue;
                }

                objRectKye = _curAllScanBoardMonitorInfList[rowGridIndex].SBRectKey;

                // Colour and text are reset for each board because the colour is passed by ref and
                // must not carry over from the previous row; the text stays empty, so the status
                // cell shows only colour.
                backColor = Color.Gray;
                displayStr = "";
                // When no result is merged into this board, null is passed on so the colour helper
                // picks its no-data colour from the grey start value.
                if (CommonDatas.IntegratedMonitoBitErrorRateDataForScanCarInfo(_curAllScanBoardMonitorInfList[rowGridIndex], _scanBitErrorRateList))
                {
                    curMonitorData = _curAllScanBoardMonitorInfList[rowGridIndex].MonitorData;
                }
                else
                {
                    curMonitorData = null;
                }

                GetMonitorColorAndValue.GetSBStatusColorAndStr(curMonitorData, ref backColor);

                UpdateOneScanBoardInfo(rowGridIndex, backColor, displayStr, _curAllScanBoardMonitorInfList[rowGridIndex]);
            }
        }  

        /// <summary>
        /// Writes the colour to the selection colour too, so full-row selection does not hide the
        /// status. The three indices are zero-based and shown one-based, e.g. sender 0 shows as 1.
        /// The nine values follow the column order built in InitDataGridViewCols.
        /// </summary>
        private void UpdateOneScanBoardInfo(int index, Color backClr, string displayStr, ScanCarInfo scanCarInfo)
        {
            this.dbfDataGridView_ComplexScreenInfo[0, index].Style.BackColor = backClr;
            this.dbfDataGridView_ComplexScreenInfo[0, index].Style.SelectionBackColor = backClr;

            this.dbfDataGridView_ComplexScreenInfo.Rows[index].SetValues(
                new object[] {
                    displayStr,
                    scanCarInfo.ScanBordInfo.SenderIndex + 1, 
                    scanCarInfo.ScanBordInfo.PortIndex + 1, 
                    scanCarInfo.ScanBordInfo.ConnectIndex + 1,
                    scanCarInfo.ScanBordInfo.X, 
                    scanCarInfo.ScanBordInfo.Y,
                    scanCarInfo.ScanBordInfo.Width,
                    scanCarInfo.ScanBordInfo.Height,
                    scanCarInfo.MonitorData.BitErrorRate
                });
        }

        /// <summary>
        /// Writes only the first eight cells; the bit-error column keeps whatever value it had.
        /// </summary>
        private void UpdateOneScanBoardInfo(int index, Color backClr, string displayStr, ScanBoardRegionInfo ScanBordInfo)
        {
            this.dbfDataGridView_ComplexScreenInfo[0, index].Style.BackColor = backClr;
            this.dbfDataGridView_ComplexScreenInfo[0, index].Style.SelectionBackColor = backClr;

            this.dbfDataGridView_ComplexScreenInfo.Rows[index].SetValues(
                new object[] {
                    displayStr,
                    ScanBordInfo.SenderIndex + 1,
                    ScanBordInfo.PortIndex + 1,
                    ScanBordInfo.ConnectIndex + 1,
                    ScanBordInfo.X,
                    ScanBordInfo.Y,
                    ScanBordInfo.Width,
                    ScanBordInfo.Height               
                });
        }

        /// <summary>
        /// 初始化复合屏信息
        /// </summary>
        private void InitComplexScreenInfo()
        {
            _customToolTip = new CustomToolTip();
            _customToolTip.Owner = this.ParentForm;

            _curAllScanBoardMonitorInfList = new List<ScanCarInfo>();

            // Enter builds the status tooltip and Leave clears it.
            this.dbfDataGridView_ComplexScreenInfo.CellMouseEnter += new DataGridViewCellEventHandler(dbfDataGridView_ComplexScreenInfo_CellMouseEnter);
            this.dbfDataGridView_ComplexScreenInfo.CellMouseLeave += new DataGridViewCellEventHandler(dbfDataGridView_ComplexScreenInfo_CellMouseLeave);
            this.dbfDataGridView_ComplexScreenInfo.CellMouseMove += new DataGridViewCellMouseEventHandler(dbfDataGridView_ComplexScreenInfo_CellMouseMove);
            this.dbfDataGridView_ComplexScreenInfo.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dbfDataGridView_ComplexScreenInfo_RowPostPaint);

            // Column headers are refreshed from the cached strings each time visibility changes.
            this.VisibleChanged += new EventHandler(UC_ComplexScreenLayout_VisibleChanged);

            this.dbfDataGridView_ComplexScreenInfo.ReadOnly = true;
            this.dbfDataGridView_ComplexScreenInfo.RowHeadersVisible = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToAddRows = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToDeleteRows = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToOrderColumns = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToResizeRows = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToResizeColumns = false;

            InitDataGridViewCols();
        }

        /// <summary>
        /// Builds nine text columns in a fixed order that UpdateOneScanBoardInfo,
        /// InvalidateAllScanBoardInfo and the visibility handler rely on by position. The first
        /// column looks up "ScanState" for its header and gets only a minimum width; the others
        /// look up their own column name and get a fixed width.
        /// </summary>
        private void InitDataGridViewCols()
        {
            int[] colWidths = new int[] { 0, 1, 2, 3, 4, 5, 6, 7,8 };           
            string[] colNames = new string[]
            {
                "DataInfo",
                "SenderIndex",
                "PortIndex",
                "ConnectIndex",
                "StartX",
                "StartY",
                "ScanBordWidth", 
                "ScanBordHeight",
                "BitErrorCount"
            };

            for (int i = 0; i < colNames.Count(); i++)
            {
                string fieldName = colNames[i];
                DataGridViewTextBoxColumn newCol = new DataGridViewTextBoxColumn();
                newCol.DataPropertyName = fieldName;
                newCol.Name = fieldName;
                newCol.ReadOnly = true;
                newCol.SortMode = DataGridViewColumnSortMode.NotSortable;

                if (fieldName == "DataInfo")
                {
                    newCol.MinimumWidth = ColDefaultWidth;
                    newCol.HeaderText = GetLanguageInfo("ScanState");
                }
                else
                {
                    newCol.Width = ColDefaultWidth;
                    newCol.HeaderText = GetLanguageInfo(colNames[i]);
                }

                this.dbfDataGridView_ComplexScreenInfo.Columns.Add(newCol);
            }
        }
                   
        /// <summary>
        /// Wired to Load in the designer part. Without a language file or table the built-in
        /// Chinese texts are used; otherwise each text is looked up, and a key missing from the
        /// table yields an empty string. The lookup keys here differ from the column names used in
        /// InitDataGridViewCols.
        /// </summary>
        private void UC_ComplexScreenInfoShow_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_langFileName) || _hashTable == null)
            {
                _scanStateStr = "接收卡状态";
                _infoStr = "信息";
                _senderIndexStr = "发送卡";
                _portIndexStr = "通信口";
                _connectIndexStr = "接收卡";
                _startXStr = "起始X";
                _startYStr = "起始Y";
                _scanBordWidthStr = "宽度";
                _scanBordHeightStr = "高度";
                _bitErrorCountStr = "误码个数";
                _screenStr = "屏";
                _unknownStr = "未知";
            }
            else
            {
                _scanStateStr = GetLanguageInfo("ScanState");   
                _infoStr = GetLanguageInfo("Info");
                _senderIndexStr = GetLanguageInfo("Sender");
                _portIndexStr = GetLanguageInfo("Port");
                _connectIndexStr = GetLanguageInfo("Scanner");
                _startXStr = GetLanguageInfo("StartX");
                _startYStr = GetLanguageInfo("StartY");
                _scanBordWidthStr = GetLanguageInfo("ScanBordWidth");
                _scanBordHeightStr = GetLanguageInfo("ScanBordHeight");
                _bitErrorCountStr= GetLanguageInfo("BitErrorCount");

                _screenStr = GetLanguageInfo("Screen");
                _unknownStr = GetLanguageInfo("Unknown");
            }     
        }

        /// <summary>
        /// Any column other than the status column, an out-of-range cell, or a row beyond the board
        /// list clears the tooltip. For a status cell the first line reads port, dash, screen word
        /// and one-based screen number, e.g. "COM3-屏1" with the built-in texts for port COM3 and
        /// screen index 0; status lines follow.
        /// </summary>
        private void dbfDataGridView_ComplexScreenInfo_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            Int32 colIndex = e.ColumnIndex;
            Int32 rowIndex = e.RowIndex;
            if (colIndex < 0 || colIndex >= this.dbfDataGridView_ComplexScreenInfo.ColumnCount)
            {
                _customToolTip.SetTipInfo(dbfDataGridView_ComplexScreenInfo, null);

                return;
            }
            if (rowIndex < 0 || rowIndex >= this.dbfDataGridView_ComplexScreenInfo.RowCount)
            {
                _customToolTip.SetTipInfo(dbfDataGridView_ComplexScreenInfo, null);

                return;
            }
            
            int sbIndex = rowIndex;
            if (e.ColumnIndex == 0) // 接收卡状态信息
            {
                List<string> tipStrList = null;

                if (sbIndex >= _curAllScanBoardMonitorInfList.Count)
                {
                    _customToolTip.SetTipInfo(dbfDataGridView_ComplexScreenInfo, null);

                    return;
                }

                ScanCarInfo monitorInfo = _curAllScanBoardMonitorInfList[sbIndex];
                string curSBRectKey = monitorInfo.SBRectKey;
                if (monitorInfo != null)
                {                                        
                    // If the board has no region info the list stays null, and passing null clears
                    // the tooltip.
                    if (monitorInfo.ScanBordInfo != null)
                    {
                        tipStrList = new List<string>();

                        tipStrList.Add(monitorInfo.CommPortName + "-" + _screenStr + (monitorInfo.ScreenIndex + 1).ToString());
                         
                        #region 接收卡状态

                        if (monitorInfo.MonitorData != null)
                        {
                            // The display type is fixed, so the tooltip always shows the
                            // scan-board status lines.
                            MonitorDisplayType monitorDisplayType = MonitorDisplayType.SBStatus;
                            switch (monitorDisplayType)
                            {
                                case MonitorDisplayType.SBStatus: // 接收卡状态
                                default:
                                    tipStrList.AddRange(GetSBStatusNoticeStr(monitorInfo.MonitorData));
                                    break;
                            }
                        }
                        #endregion
                    }

                    _customToolTip.SetTipInfo(dbfDataGridView_ComplexScreenInfo, tipStrList); // 上下显示                  
                }
                else
                {
                    _customToolTip.SetTipInfo(dbfDataGridView_ComplexScreenInfo, null);
                }              
            }
            else
            {
                _customToolTip.SetTipInfo(dbfDataGridView_ComplexScreenInfo, null);
            }      
        }

        /// <summary>
        /// Returns one line "&lt;status header&gt;:&lt;state name&gt;", with the state name looked
        /// up through the state text table indexed by the enum value. When the state is Exist a
        /// second line repeats that name with the fault count, e.g. ":5".
        /// </summary>
        private List<string> GetSBStatusNoticeStr(MonitorBitErrorRateData monitorData)
        {
            List<string> strList = new List<string>();

            int faultCount = 0;
            string sbStatusStr = _scanStateStr + ":";
            CommonStaticValue.BitErrorRateStateType bitErrorRateState = CommonStaticValue.BitErrorRateStateType.NoSupport;
            StatisticsMonitorInfo.GetSBStatusFaultInfo(monitorData, out bitErrorRateState, out faultCount);
            sbStatusStr += GetLanguageInfo(CommonStaticValue.BitErrorRateState[(int)bitErrorRateState]);

            strList.Add(sbStatusStr);
            if (bitErrorRateState == CommonStaticValue.BitErrorRateStateType.Exist)
            {
                string countStr = GetLanguageInfo(CommonStaticValue.BitErrorRateState[(int)bitErrorRateState]) + ":";
                countStr += faultCount.ToString();
                strList.Add(countStr);
                return strList;
            }
            return strList;
        }

        private void dbfDataGridView_ComplexScreenInfo_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }
                   
        private void dbfDataGridView_ComplexScreenInfo_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Leaving any cell clears the tooltip, so it never lingers after the pointer moves off the
        /// grid.
        /// </summary>
        private void dbfDataGridView_ComplexScreenInfo_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            _customToolTip.SetTipInfo(dbfDataGridView_ComplexScreenInfo, null);          
        }

        /// <summary>
        /// Tags are lowercased before lookup, so "ScanState" is found under "scanstate"; a missing
        /// table or key returns an empty string.
        /// </summary>
        private string GetLanguageInfo(string tag)
        {
            string str = string.Empty;
            if(_hashTable != null && _hashTable.Contains(tag.ToLower()))
            {
                return (string)_hashTable[tag.ToLower()];
            }
            return str;
        }                

        /// <summary>
        /// Headers are set by column position, so the grid must keep the nine columns in the order
        /// InitDataGridViewCols adds them; this runs on both show and hide.
        /// </summary>
        private void UC_ComplexScreenLayout_VisibleChanged(object sender, EventArgs e)
        {
            this.dbfDataGridView_ComplexScreenInfo.Columns[0].HeaderText = _scanStateStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[1].HeaderText = _senderIndexStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[2].HeaderText = _portIndexStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[3].HeaderText = _connectIndexStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[4].HeaderText = _startXStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[5].HeaderText = _startYStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[6].HeaderText = _scanBordWidthStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[7].HeaderText = _scanBordHeightStr;
            this.dbfDataGridView_ComplexScreenInfo.Columns[8].HeaderText = _bitErrorCountStr;
        }

    }
}
