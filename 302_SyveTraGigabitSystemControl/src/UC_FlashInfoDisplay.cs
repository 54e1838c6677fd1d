/*
 * Shows the flash chips of LED scan boards as rectangles on a layout control and, for complex
 * screens, as rows in a grid, and lets the user set or renumber flash IDs. The constructor calls
 * SetDisplayInfo, which stores the screen setup and calls ConfigScanBoardDisplay; that computes
 * each screen's rectangle and starts AddRegionInfToGridUI on a thread-pool thread, which builds
 * flash and board rectangles and ends by raising the completion event that hides the wait
 * indicator. A new SetDisplayInfo raises _bConfigScanBoardAgain to stop a running pass, and
 * _configCurScreenObj keeps configuration and building from overlapping. Monitor data arrives
 * through SBInfo and RefreshDisplayAndStatisticsInfo; IDs are read back with GetFlashList or
 * GetFlashListComplex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;
using ProgressControls;

using SyveTra.GigabitSystem.UI;
namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// Flash监控界面
    /// </summary>
    public partial class UC_FlashInfoDisplay : UserControl
    {
        #region 属性

        /// <summary>
        /// 获得或设置所有FlashID获得或设置
        /// </summary>
        public Dictionary<string, SBInfoAndMonitorInfo> SBInfo
        {
            // Returns the live dictionary, not a copy. Entries are keyed by layout grid key;
            // StatisticsFaultAndAlarmInfo copies a matching entry's state into its grid and then
            // removes the entry, so each value placed here is applied at most once.
            get { return _sbInfo; }
            // Replacing the dictionary discards any entries that RefreshDisplayAndStatisticsInfo
            // has not yet merged into the grids.
            set { _sbInfo = value; }
        }

        /// <summary>
        /// 是否可以编辑FlashID
        /// </summary>
        public bool IsCanDeleteData
        {
            // When false, the grid mouse-down handler hides the right-click menu item and returns
            // before any of the overlap checks that could show it.
            set { _isCanDeleteData = value; }
            get { return _isCanDeleteData; }
        }

        /// <summary>
        /// 像素宽度所占长度
        /// </summary>
        public float LengthForOnePixel
        {
            // Write-only: the value is passed straight to the layout control's scale and is not
            // kept in this control.
            set { uC_StatusRectangleLayout_Draw.LengthForOnePixel = value; }
        }

        /// <summary>
        /// Rebuilds every grid row from _sBModuelFlashIDInfos, one row per entry in list order, so
        /// right after this call row i pairs with list entry i; the cell edit handler indexes the
        /// list by row index and depends on that pairing. Called off the UI thread, the same work
        /// runs inside the grid's Invoke and the caller waits for it.
        /// </summary>
        private void SetDataSource()
        {
            if (InvokeRequired)
            {
                // Invoke runs the lambda on the UI thread; inside it InvokeRequired is false, so
                // no nested marshalling happens.
                dataGridView_ComplexModuelInfo.Invoke(new MethodInvoker(() =>
                {
                    _dgvSource.Clear();
                    // Rows.Clear before adding means repeated calls never stack old rows; Rows.Add
                    // returns the new row's index, which the fill method uses to address the row.
                    dataGridView_ComplexModuelInfo.Rows.Clear();
                    for (int i = 0; i < _sBModuelFlashIDInfos.Count; i++)
                    {
                        SetdataGridView_ComplexModuelInfo(dataGridView_ComplexModuelInfo.Rows.Add(),_sBModuelFlashIDInfos[i]);
                    }
                }));
                return;
            }
            _dgvSource.Clear();
            dataGridView_ComplexModuelInfo.Rows.Clear();

            for (int i = 0; i < _sBModuelFlashIDInfos.Count; i++)
            {
                SetdataGridView_ComplexModuelInfo(dataGridView_ComplexModuelInfo.Rows.Add(), _sBModuelFlashIDInfos[i]);
            }
        }

        /// <summary>
        /// Fills one row by column name, so the display order of the columns does not matter, but
        /// the named columns must exist, which InitFormControl only ensures for complex screens.
        /// Sender, port, scan board, bus and flash index are kept zero-based in the data and shown
        /// one-based: a Sender of 0 shows as 1 and a ConnectFlashIndex of 3 as 4. Position, size
        /// and ID are shown as stored.
        /// </summary>
        private void SetdataGridView_ComplexModuelInfo(int index, SBModuelFlashIDInfo sBModuelFlashID)
        {
            //状态  发送卡 输出口 扫描板 BUS X坐标 Y坐标 宽度 高度 Flash序号
            dataGridView_ComplexModuelInfo.Rows[index].Cells["Sender"].Value = sBModuelFlashID.Sender + 1;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["Port"].Value = sBModuelFlashID.Port + 1;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["ScanBd"].Value = sBModuelFlashID.ScanBd + 1;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["Bus"].Value = sBModuelFlashID.Bus + 1;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["Id"].Value = sBModuelFlashID.Id;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["ConnectFlashIndex"].Value = sBModuelFlashID.ConnectFlashIndex + 1;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["X"].Value = sBModuelFlashID.X;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["Y"].Value = sBModuelFlashID.Y;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["Height"].Value = sBModuelFlashID.Height;
            dataGridView_ComplexModuelInfo.Rows[index].Cells["Width"].Value = sBModuelFlashID.Width;
            // The state text comes from ReflashState, so the cell holds translated text, not the
            // enum value.
            dataGridView_ComplexModuelInfo.Rows[index].Cells["ReadState"].Value = ReflashState(sBModuelFlashID.ReadState);
            // Only error rows get red text; the row is freshly added, so rows in other states keep
            // the default colour.
            if (sBModuelFlashID.ReadState == ReadTimeValid.Error)
            {
                dataGridView_ComplexModuelInfo.Rows[index].Cells["ReadState"].Style.ForeColor = Color.Red;
            }
            // Every cell starts read-only; the double-click handler reopens only the Id cell, and
            // the end-edit handler locks it again.
            foreach (DataGridViewCell dataGridViewCell in dataGridView_ComplexModuelInfo.Rows[index].Cells)
            {
                dataGridViewCell.ReadOnly = true;
            }
        }

        /// <summary>
        /// Replaces each built-in header default with language-table text when its key is found,
        /// keeping the default otherwise, then copies the array onto the columns by position. The
        /// array order matches the order InitFormControl adds columns, and the copy loop assumes no
        /// more than eleven columns. When InitFormControl calls this the grid has no columns yet,
        /// so only the array changes and the new columns take their header text from it.
        /// </summary>
        private void UpdateDataGridViewComplexHeaderText()
        {
            // Only complex screens show the grid, so other screen types leave the defaults in
            // place.
            if (_ledDisplyType != LEDDisplyType.ComplexType)
            {
                return;
            }
            // GetLanguageString writes its out argument even on failure, which is why each result
            // is copied only inside the success branch.
            string tmpString = "";
            //设置headerText
            if (CustomTransform.GetLanguageString("scannerBdListHeadNameReadState", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[0] = tmpString;
            }

            if (CustomTransform.GetLanguageString("scannerBdListHeadNameSender", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[1] = tmpString;
            }

            if (CustomTransform.GetLanguageString("scannerBdListHeadNamePort", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[2] = tmpString;
            }

            if (CustomTransform.GetLanguageString("scannerBdListHeadNameScanBd", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[3] = tmpString;
            }

            if (CustomTransform.GetLanguageString("scannerBdListHeadNameBUS", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[4] = tmpString;
            }

            if (CustomTransform.GetLanguageString("scannerBdListHeadNameX", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[5] = tmpString;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNameY", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[6] = tmpString;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNameWidth", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[7] = tmpString;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNameHeight", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[8] = tmpString;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNameConnectFlashIndex", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[9] = tmpString;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNameID", Frm_DisplayModuleID.HsLangTable, out tmpString))
            {
                _scannerBdListHeadNames[10] = tmpString;
            }
            // Indexes by position in the column collection, not by DisplayIndex, so a user
            // reordering columns does not change which header each column gets.
            for (int i = 0; i < dataGridView_ComplexModuelInfo.Columns.Count; i++)
            {
                dataGridView_ComplexModuelInfo.Columns[i].HeaderText = _scannerBdListHeadNames[i];
            }
        }

        /// <summary>
        /// Turns a read state into display text: Ok, Error, and any other value shown as unknown.
        /// Each text comes from the language table, with a built-in fallback when the key is
        /// missing.
        /// </summary>
        private string ReflashState(ReadTimeValid readTimeValid)
        {
            string sResult = "";
            if (readTimeValid == ReadTimeValid.Ok)
            {
                if (!CustomTransform.GetLanguageString("ReadTimeValidOk", Frm_DisplayModuleID.HsLangTable, out sResult))
                {
                    sResult = "正常";
                }
            }
            else if(readTimeValid == ReadTimeValid.Error)
            {
                if (!CustomTransform.GetLanguageString("ReadTimeValidError", Frm_DisplayModuleID.HsLangTable, out sResult))
                {
                    sResult = "故障";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("ReadTimeValidUnkonwn", Frm_DisplayModuleID.HsLangTable, out sResult))
                {
                    sResult = "未知";
                }
            }
            return sResult;
        }

        /// <summary>
        /// Builds the complex-screen grid: eleven read-only text columns added in the same order as
        /// _scannerBdListHeadNames, so column index 10 is Id, the index both edit handlers test.
        /// Called from the constructor only when the first screen is complex. Header texts are
        /// refreshed first so each column is created with the current language.
        /// </summary>
        private void InitFormControl()
        {
            UpdateDataGridViewComplexHeaderText();
            dataGridView_ComplexModuelInfo.Visible = true;
            dataGridView_ComplexModuelInfo.RowHeadersVisible = false;
            // Each column takes the next display position, so display order starts equal to the
            // add order; the Id column takes the last value without incrementing.
            int columnDisplayIndex = 0;
            DataGridViewTextBoxColumn dgvcReadState = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "ReadState",
                HeaderText = _scannerBdListHeadNames[0],
                Name = "ReadState",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcReadState);
            DataGridViewTextBoxColumn dgvcSender = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "Sender",
                HeaderText = _scannerBdListHeadNames[1],
                Name = "Sender",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcSender);
            DataGridViewTextBoxColumn dgvcPort = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "Port",
                HeaderText = _scannerBdListHeadNames[2],
                Name = "Port",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcPort);
            DataGridViewTextBoxColumn dgvcConnect = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "ScanBd",
                HeaderText = _scannerBdListHeadNames[3],
                Name = "ScanBd",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcConnect);
            DataGridViewTextBoxColumn dgvcBus = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "Bus",
                HeaderText = _scannerBdListHeadNames[4],
                Name = "Bus",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcBus);
            DataGridViewTextBoxColumn dgvcX = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "X",
                HeaderText = _scannerBdListHeadNames[5],
                Name = "X",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcX);
            DataGridViewTextBoxColumn dgvcY = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "Y",
                HeaderText = _scannerBdListHeadNames[6],
                Name = "Y",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcY);
            DataGridViewTextBoxColumn dgvcWidth = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "Width",
                HeaderText = _scannerBdListHeadNames[7],
                Name = "Width",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcWidth);
            DataGridViewTextBoxColumn dgvcHeight = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "Height",
                HeaderText = _scannerBdListHeadNames[8],
                Name = "Height",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcHeight);
            DataGridViewTextBoxColumn dgvcConnectFlashIndex = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "ConnectFlashIndex",
                HeaderText = _scannerBdListHeadNames[9],
                Name = "ConnectFlashIndex",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex++,
                Width = 100
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcConnectFlashIndex);
            DataGridViewTextBoxColumn dgvcId = new DataGridViewTextBoxColumn()
            {
                DataPropertyName = "Id",
                HeaderText = _scannerBdListHeadNames[10],
                Name = "Id",
                ReadOnly = true,
                DisplayIndex = columnDisplayIndex
            };
            dataGridView_ComplexModuelInfo.Columns.Add(dgvcId);
            // Set after the columns exist; nothing is bound as a data source, rows are added one
            // by one in SetDataSource.
            dataGridView_ComplexModuelInfo.AutoGenerateColumns = false;

            // One fill weight per column in add order; the loop below indexes this array once per
            // column, so it must keep eleven entries. Weights are relative to their total of 91:
            // the status column's 5 gets about 5.5% of the width and each 12-weight column about
            // 13%.
            float[] columnwidths = { 5f, 8, 8, 8, 6, 8, 8, 8, 8, 12, 12 };
            int k = 0;
            foreach (DataGridViewColumn dataGridViewtextBoxColumn in dataGridView_ComplexModuelInfo.Columns)
            {
                dataGridViewtextBoxColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dataGridViewtextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewtextBoxColumn.FillWeight = columnwidths[k++];
            }
            // Hooked in code rather than in the designer, so only complex screens get Id editing
            // by double-click.
            dataGridView_ComplexModuelInfo.CellDoubleClick += DataGridView_ComplexModuelInfo_CellDoubleClick; ;

        }

        /// <summary>
        /// Stores the caller's list by reference, so later changes made by the caller, or by the ID
        /// methods here, land in the same list. Off the UI thread both the swap and the rebuild run
        /// inside one Invoke and the caller waits.
        /// </summary>
        public void FlashDataGridView(List<SBModuelFlashIDInfo> sBModuelFlashIDInfos)
        {
            if (InvokeRequired)
            {
                // The list is assigned on the UI thread so that no rebuild can read a half-swapped
                // reference.
                dataGridView_ComplexModuelInfo.Invoke(new MethodInvoker(() =>
                { 
                    _sBModuelFlashIDInfos = sBModuelFlashIDInfos;
                    SetDataSource();
                }));
                return;
            }
            _sBModuelFlashIDInfos = sBModuelFlashIDInfos;
            SetDataSource();
        }
        /// <summary>
        /// Its only caller is the background layout pass, so it always marshals; Invoke blocks that
        /// pass until the UI thread has repainted the grid, and needs the grid's window handle to
        /// exist.
        /// </summary>
        private void DataGridViewRefresh()
        {
            dataGridView_ComplexModuelInfo.Invoke(new MethodInvoker(() =>
            {
                dataGridView_ComplexModuelInfo.Refresh();
            }));
        }
        #endregion




        #region 变量定义

        /// <summary>
        /// 保存所有灯板信息
        /// </summary>
        private Dictionary<string, SBInfoAndMonitorInfo> _sbInfo = new Dictionary<string, SBInfoAndMonitorInfo>();

        /// <summary>
        /// 当前界面是否可以编辑
        /// </summary>
        private bool _isCanDeleteData;

        /// <summary>
        /// 显示行所有灯板数据源
        /// </summary>
        private List<SBModuelFlashIDInfo> _sBModuelFlashIDInfos = new List<SBModuelFlashIDInfo>();

        /// <summary>
        /// 灯板类型
        /// </summary>
        private LEDDisplyType _ledDisplyType;

        /// <summary>
        /// 详细数据更新
        /// </summary>
        private BindingSource _dgvSource = new BindingSource();

        /// <summary>
        /// 扫描板信息与逻辑位置
        /// </summary>
        private ScanBdInfoAndTopList _scanBdInfoAndTopList;

        /// <summary>
        /// 当前屏配置信息
        /// </summary>
        private PhysicalDisplayInfo _physicalScreenInfo;

        /// <summary>
        /// 当前所有的灯板矩形信息
        /// </summary>
        private Dictionary<string, List<ScreenGridBindObj>> _curAllLedScreenRectDic;

        /// <summary>
        /// 设置灯板是否完整
        /// </summary>
        private bool _bConfigScanBoardAgain;

        /// <summary>
        /// FlashID显示表头string数组
        /// </summary>
        private string[] _scannerBdListHeadNames = { "状态", "发送卡", "输出口", "接收卡", "BUS", "X坐标", "Y坐标", "宽", "高", "Flash序号", "ID" };

        /// <summary>
        /// 扫描板重定位灯板信息
        /// </summary>
        private ScanBoardRegionInfo _tempScanBoardInfo;

        /// <summary>
        /// 当前扫描板数量
        /// </summary>
        private int _curScanBordCount;

        /// <summary>
        /// 大化灯板信息
        /// </summary>
        private StandardLEDDisplayInfo _standardScreenInfo;

        /// <summary>
        /// 小化灯板信息
        /// </summary>
        private SimpleLEDDisplayInfo _simpleScreenInfo;

        /// <summary>
        /// 复杂屏信息
        /// </summary>
        private ComplexLEDDisplayInfo _complexLEDDisplayInfo;

        /// <summary>
        /// 自定义提示框
        /// </summary>
        private CustomToolTip _customToolTip;

        /// <summary>
        /// 自定义对象配置
        /// </summary>
        private object _configCurScreenObj = new object();
        /// <summary>
        /// Held around each batch of grid additions in the background pass.
        /// </summary>
        private object _addScanBoardObj = new object();
        /// <summary>
        /// Guards swapping the screen configuration in SetDisplayInfo and the casts of screen
        /// entries into the typed scratch fields during the background pass.
        /// </summary>
        private object _curScreenInfoChangedObj = new object();

        /// <summary>
        /// 等待屏幕
        /// </summary>
        private ProgressIndicator _indicator = new ProgressIndicator();
        /// <summary>
        /// Set only by SetIsEditing; while false, double-clicking the Id cell does not open it for
        /// editing.
        /// </summary>
        bool _isEditing = false;

        #endregion

        #region 事件定义

        /// <summary>
        /// 选中矩形监控信息
        /// </summary>
        public event SelectedGridInfoEventHander SelectedGridInfoEvent;

        /// <summary>
        /// 选中矩形改变
        /// </summary>
        public event SelectedGridInfoEventHander SelectChangeEvent;

        /// <summary>
        /// 完成扫描板界面配置
        /// </summary>
        public event EventHandler CompeleteConfigScanBoardDisplayEvent;

        /// <summary>
        /// 添加Grid信息委托
        /// </summary>
        private delegate void AddScanBdRegionInfToGridUIDelegate();

        #endregion

        #region 构造函数,文件初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="physicalScreenInfo">物理屏配置信息</param>
        /// <param name="scanBdInfoAndTopList">扫描板位置信息</param>
        public UC_FlashInfoDisplay(ScanBdInfoAndTopList scanBdInfoAndTopList,PhysicalDisplayInfo physicalScreenInfo)
        {
            // Builds the designer controls first, since every later step touches the layout
            // control or the grid.
            InitializeComponent();
            // The menu is attached to the layout in code; whether its single item is visible is
            // decided on each grid mouse-down.
            uC_StatusRectangleLayout_Draw.ContextMenuStrip = this.contextMenuStrip_MouseRight;
            _scanBdInfoAndTopList = scanBdInfoAndTopList;
            _curAllLedScreenRectDic = new Dictionary<string, List<ScreenGridBindObj>>();
            _physicalScreenInfo = new PhysicalDisplayInfo();
            // Must be subscribed before SetDisplayInfo: the pass it starts ends by walking this
            // event's invocation list, and with no subscriber the event field would be null there.
            this.CompeleteConfigScanBoardDisplayEvent += MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent;
            SetDisplayInfo(physicalScreenInfo);
            // Takes the type of the first screen of the first port; in the single-screen branch of
            // SetDisplayInfo that is the only screen kept. An empty screen dictionary makes First
            // throw, and an empty first list makes the index fail, so the caller must pass at
            // least one screen.
            _ledDisplyType = _physicalScreenInfo.LedInfoDic.Values.First()[0].Type;
            // Only complex screens get the grid built and made visible; for other types it stays
            // hidden as set in the designer.
            if (_ledDisplyType == LEDDisplyType.ComplexType)
            {
                InitFormControl();
            }
            this.Invalidate();
        }
        #endregion

        #region 配置监控界面

        /// <summary>
        /// 设置灯板配置
        /// </summary>
        /// <param name="physicalScreenInfo">当前屏物理配置信息</param>
        public void SetDisplayInfo(PhysicalDisplayInfo physicalScreenInfo)
        {
            // Raising this flag makes a running AddRegionInfToGridUI pass return at its next
            // check. Taking the lock waits for it to do so before the screen data is replaced
            // below. It also blocks the calling thread until then.
            _bConfigScanBoardAgain = true;
            lock (_configCurScreenObj)
            {
            bool blFind = false;
            // Without a combine layout only one screen is shown: the loops keep the first non-null
            // screen, scanning ports in dictionary order, and copy it with its configured index
            // into a one-port, one-screen configuration. If every entry is null nothing is copied
            // and the previous configuration stays in place.
            if (physicalScreenInfo.ScreenCombineInfo == null || physicalScreenInfo.ScreenCombineInfo.ScreenCount == 0)
            {
                foreach (string commPort in physicalScreenInfo.LedInfoDic.Keys)
                {
                    // CurConfigLedInfoIndexDic[commPort] must run parallel to
                    // LedInfoDic[commPort]: entry i of one is the configured index of screen i of
                    // the other.
                    for (byte i = 0; i < physicalScreenInfo.LedInfoDic[commPort].Count; i++)
                    {
                        if (physicalScreenInfo.LedInfoDic[commPort][i] != null)
                        {
                            lock (_curScreenInfoChangedObj)
                            {
                                // The first call finds the dictionaries unset on the fresh object
                                // and creates them; later calls empty them in place.
                                if (_physicalScreenInfo.LedInfoDic == null)
                                {
                                    _physicalScreenInfo.LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                                    _physicalScreenInfo.CurConfigLedInfoIndexDic = new Dictionary<string, List<byte>>();
                                }
                                else
                                {
                                    _physicalScreenInfo.LedInfoDic.Clear();
                                    _physicalScreenInfo.CurConfigLedInfoIndexDic.Clear();
                                }
                                _physicalScreenInfo.LedInfoDic.Add(commPort, new List<ILEDDisplayInfo>());
                                _physicalScreenInfo.LedInfoDic[commPort].Add(physicalScreenInfo.LedInfoDic[commPort][i]);
                                _physicalScreenInfo.CurConfigLedInfoIndexDic.Add(commPort, new List<byte>());
                                _physicalScreenInfo.CurConfigLedInfoIndexDic[commPort].Add(physicalScreenInfo.CurConfigLedInfoIndexDic[commPort][i]);
                                // Clearing the combine info sends GetAllScreenLocationAndSize down
                                // its path without combine info, which places the screen at the
                                // origin.
                                _physicalScreenInfo.ScreenCombineInfo = null;
                            }
                            blFind = true;
                            break;
                        }
                    }
                    if (blFind)
                    {
                        break;
                    }
                }
            }
            else
            {
                // With a combine layout the caller's object is kept by reference, not copied, so
                // changes the caller makes to it later are seen by the next configuration.
                lock (_curScreenInfoChangedObj)
                {
                    _physicalScreenInfo = physicalScreenInfo;
                }
            }
            // Runs while still holding the lock; Monitor locks are re-entrant for the same thread,
            // so ConfigScanBoardDisplay's own lock on this object does not block.
            ConfigScanBoardDisplay();
            }

        }
        #endregion

        #region 配置扫描板显示信息

        /// <summary>
        /// 配置扫描板显示信息
        /// </summary>
        private void ConfigScanBoardDisplay()
        {
            // Serialises with SetDisplayInfo and with the background pass, which takes the same
            // lock before reading the configuration.
            lock (_configCurScreenObj)
            {
                // Cleared under the lock so the pass queued below starts with the flag down; a
                // later SetDisplayInfo raises it again to stop that pass.
                _bConfigScanBoardAgain = false;
                // The indicator takes a quarter of the layout in each direction and is centred: a
                // 636 by 465 layout gives a 159 by 116 indicator at (238, 174).
                _indicator.Size = new Size(uC_StatusRectangleLayout_Draw.Width / 4, uC_StatusRectangleLayout_Draw.Height / 4);
                _indicator.Parent = uC_StatusRectangleLayout_Draw;
                _indicator.Show();
                _indicator.Location = new Point((uC_StatusRectangleLayout_Draw.Width - _indicator.Width) / 2, (uC_StatusRectangleLayout_Draw.Height - _indicator.Height) / 2);
                _indicator.BringToFront();
                _indicator.Start();
                // Removes every rectangle before the new pass adds its own; AddOneRectangleInfo
                // skips keys already present, so without this old rectangles would keep their
                // places under reused keys.
                uC_StatusRectangleLayout_Draw.ClearAllRectangularGrid();

                //获取所有屏幕完整位置和大小
                GetAllScreenLocationAndSize();

                //添加Grid信息
                AddScanBdRegionInfToGridUIDelegate addScanBdDelegate = new AddScanBdRegionInfToGridUIDelegate(AddRegionInfToGridUI);
                // BeginInvoke on the delegate runs AddRegionInfToGridUI on a thread-pool thread
                // and returns at once. That pass takes _configCurScreenObj, so it starts only
                // after this method and SetDisplayInfo release it; the UI thread is not held while
                // rectangles are built, and the indicator runs until the completion event stops
                // it.
                addScanBdDelegate.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// 获取所有屏幕完整位置和大小
        /// </summary>
        private void GetAllScreenLocationAndSize()
        {
            // Rebuilt from scratch on each call. The result holds one screen rectangle per kept
            // screen for each port, and AddRegionInfToGridUI reads it with the same index i it
            // uses for LedInfoDic.
            _curAllLedScreenRectDic.Clear();
            byte currentScreenIndex = 0;
            Size curScreenSize;
            int moveX = 0;
            int moveY = 0;
            int lastScreenRight = 0;
            int lastScreenBottom = 0;
            ScreenGridBindObj screenGridBindObj = null;
            // With no screen configuration the dictionary stays empty and no rectangles are drawn.
            if (_physicalScreenInfo == null || _physicalScreenInfo.LedInfoDic == null || _physicalScreenInfo.LedInfoDic.Count < 1)
            {
            }
            else
            {
                foreach (string commPort in _physicalScreenInfo.LedInfoDic.Keys)
                {
                    // A port with no screen list gets no entry, and later loops over this
                    // dictionary skip it.
                    if (_physicalScreenInfo.LedInfoDic[commPort] == null)
                    {
                        continue;
                    }
                    _curAllLedScreenRectDic.Add(commPort, new List<ScreenGridBindObj>());
                    for (int i = 0; i < _physicalScreenInfo.LedInfoDic[commPort].Count; i++)
                    {
                        // The configured screen index, not the list position, is what identifies a
                        // screen in the combine info.
                        currentScreenIndex = _physicalScreenInfo.CurConfigLedInfoIndexDic[commPort][i];
                        // Without combine info each screen's rectangle starts at 0,0 with the
                        // screen's own size.
                        if (_physicalScreenInfo.ScreenCombineInfo == null)
                        {
                            if (_physicalScreenInfo.LedInfoDic[commPort][i] == null)
                            {
                                continue;
                            }
                            screenGridBindObj = new ScreenGridBindObj();
                            screenGridBindObj.CommPortName = commPort;
                            screenGridBindObj.ScreenIndex = currentScreenIndex;
                            curScreenSize = _physicalScreenInfo.LedInfoDic[commPort][i].GetScreenSize();
                            screenGridBindObj.ScreenRect = new Rectangle(0, 0, curScreenSize.Width, curScreenSize.Height);
                            _curAllLedScreenRectDic[commPort].Add(screenGridBindObj);
                            continue;
                        }
                        // Linear search for the combine entry with this port name and screen
                        // index; the first match supplies position and size, and a screen with no
                        // match gets no rectangle.
                        for (byte j = 0; j < _physicalScreenInfo.ScreenCombineInfo.ScreenCount; j++)
                        {
                            if (_physicalScreenInfo.ScreenCombineInfo[j] == null || commPort != _physicalScreenInfo.ScreenCombineInfo[j].CommPortName || currentScreenIndex != _physicalScreenInfo.ScreenCombineInfo[j].ScreenIndex)
                            {
                                continue;
                            }
                            screenGridBindObj = new ScreenGridBindObj();
                            screenGridBindObj.CommPortName = commPort;
                            screenGridBindObj.ScreenIndex = currentScreenIndex;
                            screenGridBindObj.ScreenRect = new Rectangle(_physicalScreenInfo.ScreenCombineInfo[j].ScreenX,
                                _physicalScreenInfo.ScreenCombineInfo[j].ScreenY,
                                _physicalScreenInfo.ScreenCombineInfo[j].ScreenWidth,
                                _physicalScreenInfo.ScreenCombineInfo[j].ScreenHeight);

                            _curAllLedScreenRectDic[commPort].Add(screenGridBindObj);
                            break;
                        }
                    }
                }
                // Second pass: the combine layout may record a size different from the screen's
                // real size. Each such rectangle is resized to the real size, and the other
                // screens to its right or below are pushed by the change so they keep their
                // relative places.
                foreach (string commPort in _curAllLedScreenRectDic.Keys)
                {
                    for (int i = 0; i < _curAllLedScreenRectDic[commPort].Count; i++)
                    {
                        if (_physicalScreenInfo.LedInfoDic[commPort][i] == null)
                        {
                            continue;
                        }
                        curScreenSize = _physicalScreenInfo.LedInfoDic[commPort][i].GetScreenSize();
                        // Screens whose recorded size already matches are left as they are, and no
                        // other screen moves because of them.
                        if (curScreenSize.Width != _curAllLedScreenRectDic[commPort][i].ScreenRect.Width || curScreenSize.Height != _curAllLedScreenRectDic[commPort][i].ScreenRect.Height)
                        {
                            // Example: a recorded rectangle of (0, 0, 100, 50) for a screen really
                            // 120 by 50 gives moveX 20, moveY 0, old right edge 100 and old bottom
                            // 50; a screen starting at X 100 moves to X 120.
                            moveX = curScreenSize.Width - _curAllLedScreenRectDic[commPort][i].ScreenRect.Width;
                            moveY = curScreenSize.Height - _curAllLedScreenRectDic[commPort][i].ScreenRect.Height;
                            lastScreenRight = _curAllLedScreenRectDic[commPort][i].ScreenRect.Width + _curAllLedScreenRectDic[commPort][i].ScreenRect.X;
                            lastScreenBottom = _curAllLedScreenRectDic[commPort][i].ScreenRect.Height + _curAllLedScreenRectDic[commPort][i].ScreenRect.Y;
                            _curAllLedScreenRectDic[commPort][i].ScreenRect.Width = curScreenSize.Width;
                            _curAllLedScreenRectDic[commPort][i].ScreenRect.Height = curScreenSize.Height;
                            foreach (string otherCommPort in _curAllLedScreenRectDic.Keys)
                            {
                                for (int j = 0; j < _curAllLedScreenRectDic[otherCommPort].Count; j++)
                                {
                                    if (otherCommPort == commPort && i == j)
                                    {
                                        continue;
                                    }
                                    // Screens starting at or past the old right edge move sideways
                                    // by the width change; otherwise, screens at or below the old
                                    // bottom move down by the height change. A screen that is both
                                    // right of and below the resized one moves only sideways.
                                    // Negative changes move screens back.
                                    if (_curAllLedScreenRectDic[otherCommPort][j].ScreenRect.X >= lastScreenRight)
                                    {
                                        _curAllLedScreenRectDic[otherCommPort][j].ScreenRect.X += moveX;
                                    }
                                    else if (_curAllLedScreenRectDic[otherCommPort][j].ScreenRect.Y >= lastScreenBottom)
                                    {
                                        _curAllLedScreenRectDic[otherCommPort][j].ScreenRect.Y += moveY;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加Grid信息
        /// </summary>
        private void AddRegionInfToGridUI()
        {
            // Runs on a thread-pool thread started by ConfigScanBoardDisplay. Under
            // _configCurScreenObj it makes two passes: first one rectangle per flash chip from
            // each board's flash topology, for simple and standard screens; then one outline per
            // scan board for simple, standard and complex screens. Both passes poll
            // _bConfigScanBoardAgain and return at once when it is raised, which also skips the
            // completion notice and the grid refresh at the end.
            string rectKey = "";
            Rectangle scanRectInScreenLocation, screenRect;
            Point curScreenPosition;
            byte currentScreenIndex = 0;
            ScanBoardGridBindObj newGridRectObj = null;
            VirtualModeType virModeType = VirtualModeType.None;
            List<ScanBdInfoAndTop> sBTop;
            // Waits here until the ConfigScanBoardDisplay call that queued this pass has released
            // the lock.
            lock (_configCurScreenObj)
            {
            try
            {
                foreach (string commPort in _physicalScreenInfo.LedInfoDic.Keys)
                {
                    // Checked once per port here; inside the board loops the flag is checked again
                    // for each board, so a stop request takes effect quickly.
                    if (_bConfigScanBoardAgain || _scanBdInfoAndTopList == null || _scanBdInfoAndTopList.ScanBdInfoAndTopDic == null || _scanBdInfoAndTopList.ScanBdInfoAndTopDic.Count <= 0)
                    {
                        return;
                    }
                    // These are the boards on this port with their flash topology. If a port has
                    // none, the port is skipped.
                    sBTop = _scanBdInfoAndTopList.ScanBdInfoAndTopDic.FindAll((ScanBdInfoAndTop info) => { if (commPort == info.CommPort) { return true; } return false; });
                    // A port with no topology entries is skipped, but its screens still get board
                    // outlines in the second pass.
                    if (sBTop == null || sBTop.Count <= 0)
                    {
                        continue;
                    }
                    for (int i = 0; i < _physicalScreenInfo.LedInfoDic[commPort].Count; i++)
                    {
                        if (_physicalScreenInfo.LedInfoDic[commPort][i] == null)
                        {
                            continue;
                        }
                        // These values come from screen i; screenRect, from
                        // GetAllScreenLocationAndSize, says where this screen sits in the combined
                        // drawing.
                        virModeType = _physicalScreenInfo.LedInfoDic[commPort][i].VirtualMode;
                        screenRect = _curAllLedScreenRectDic[commPort][i].ScreenRect;
                        currentScreenIndex = _curAllLedScreenRectDic[commPort][i].ScreenIndex;
                        curScreenPosition = _physicalScreenInfo.LedInfoDic[commPort][i].GetScreenPosition();
                        // Only simple and standard screens get flash rectangles in this pass;
                        // complex screens are handled only by the board pass below.
                        if (_physicalScreenInfo.LedInfoDic[commPort][i].Type == LEDDisplyType.SimpleSingleType)
                        {
                            lock (_curScreenInfoChangedObj)
                            {
                                _simpleScreenInfo = (SimpleLEDDisplayInfo)_physicalScreenInfo.LedInfoDic[commPort][i];
                            }
                            // The screen's board count is added here and one is subtracted for
                            // each board skipped below. The field is not reset by this method.
                            _curScanBordCount += _simpleScreenInfo.ScannerCount;
                            lock (_addScanBoardObj)
                            {
                                for (int j = 0; j < sBTop.Count; j++)
                                {
                                    if (_bConfigScanBoardAgain)
                                    {
                                        return;
                                    }
                                    // A board without properties, flash topology or region info
                                    // cannot be placed and is skipped.
                                    if (sBTop[j].scanBdPro == null || sBTop[j].scanBdPro.FlashPTopology == null || sBTop[j].scanBdRegionInfo == null)
                                    {
                                        _curScanBordCount--;
                                        continue;
                                    }
                                    // Works on clones so the stored board objects are not changed.
                                    // _tempScanBoardInfo is a shared field; each grid object keeps
                                    // the clone current when it was built, and the next board
                                    // assigns a fresh clone, so earlier grids keep theirs.
                                    _tempScanBoardInfo = (ScanBoardRegionInfo)sBTop[j].scanBdRegionInfo.Clone();
                                    // Boards whose sender index is 255 are skipped and taken off
                                    // the count.
                                    if (_tempScanBoardInfo.SenderIndex == 255)
                                    {
                                        _curScanBordCount--;
                                        continue;
                                    }
                                    // A clone of the topology is read so the stored topology is
                                    // not touched while rectangles are computed.
                                    FlashTopology _tempFlashTopology = (FlashTopology)sBTop[j].scanBdPro.FlashPTopology.Clone();
                                    for (int j1 = 0; j1 < _tempFlashTopology.FlashTopologyAndMeaasges.Count; j1++)
                                    {
                                        // The key names the flash by port, sender, output port,
                                        // board, bus and flash position on that bus, so each flash
                                        // chip gets its own rectangle and repeated passes hit the
                                        // same key.
                                        rectKey = GetMonitorColorAndValue.GetRectangleKey(commPort, _tempScanBoardInfo.SenderIndex, _tempScanBoardInfo.PortIndex, _tempScanBoardInfo.ConnectIndex,
                                            _tempFlashTopology.FlashTopologyAndMeaasges[j1].SerialNumOfThisBus, _tempFlashTopology.FlashTopologyAndMeaasges[j1].FlashSerialNumOnThisBus);
                                        // Position is board offset from its screen's origin, plus
                                        // the screen's place in the combined drawing, plus the
                                        // flash's offset on the board. Example: board X 200,
                                        // screen position X 128, screen rectangle X 0 and flash
                                        // start X 32 give X 104; width and height are the flash's
                                        // pixel columns and rows.
                                        scanRectInScreenLocation = new Rectangle(_tempScanBoardInfo.X - curScreenPosition.X + screenRect.X + _tempFlashTopology.FlashTopologyAndMeaasges[j1].StartXOfThisFlash,
                                            _tempScanBoardInfo.Y - curScreenPosition.Y + screenRect.Y + _tempFlashTopology.FlashTopologyAndMeaasges[j1].StartYOfThisFlash,
                                            _tempFlashTopology.FlashTopologyAndMeaasges[j1].PixelColsOfThisFlash, _tempFlashTopology.FlashTopologyAndMeaasges[j1].PixelRowsOfThisFlash);
                                        // Region.IsVisible with a rectangle is true when any part
                                        // of it lies inside, so a flash partly inside the screen's
                                        // area is kept and only one wholly outside is dropped.
                                        using (Region r = new Region(new Rectangle(_simpleScreenInfo.GetScreenPosition(), _simpleScreenInfo.GetScreenSize()))) //在屏内
                                        {
                                            if (!r.IsVisible(scanRectInScreenLocation))
                                            {
                                                continue;
                                            }
                                        }
                                        newGridRectObj = new ScanBoardGridBindObj();
                                        newGridRectObj.ScanBoardAndMonitorInfo = new SBInfoAndMonitorInfo();
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData = new FlashRunTimeInfo();
                                        newGridRectObj.ScanBoardAndMonitorInfo.CommPortName = commPort;
                                        newGridRectObj.ScanBoardAndMonitorInfo.ScreenIndex = currentScreenIndex;
                                        newGridRectObj.ScanBoardAndMonitorInfo.SBAddress = GetScanBoardKey(_tempScanBoardInfo.SenderIndex, _tempScanBoardInfo.PortIndex, _tempScanBoardInfo.ConnectIndex);
                                        // Both indexes receive j, the board's position in sBTop
                                        // for this port; RefreshDisplayAndStatisticsInfoBySetId
                                        // later uses SBColIndex as the middle part of generated
                                        // IDs.
                                        newGridRectObj.ScanBoardAndMonitorInfo.SBColIndex = j;
                                        newGridRectObj.ScanBoardAndMonitorInfo.SBRowIndex = j;
                                        newGridRectObj.ScanBoardAndMonitorInfo.ScanBordInfo = _tempScanBoardInfo;
                                        newGridRectObj.ScanBoardAndMonitorInfo.virModeType = virModeType;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = string.Empty;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.ScanBd = sBTop[j].scanBdPro;
                                        // New rectangles start in the unknown state; GetFlashList
                                        // leaves out rectangles still in this state until
                                        // GetOneScanBoardStatisticsInfo copies in a different one.
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.IsValid = ReadTimeValid.Unkonwn;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex = _tempFlashTopology.FlashTopologyAndMeaasges[j1].FlashSerialNumOnThisBus;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.BusIndex = _tempFlashTopology.FlashTopologyAndMeaasges[j1].SerialNumOfThisBus;
                                        // Adding goes through the duplicate check, so a flash
                                        // whose key already exists is not added a second time.
                                        AddOneRectangleInfo(scanRectInScreenLocation, rectKey, newGridRectObj);
                                    }
                                }
                            }
                        }
                        else if (_physicalScreenInfo.LedInfoDic[commPort][i].Type == LEDDisplyType.StandardType)
                        {
                            lock (_curScreenInfoChangedObj)
                            {
                                _standardScreenInfo = (StandardLEDDisplayInfo)_physicalScreenInfo.LedInfoDic[commPort][i];
                            }
                            // Standard screens follow the same steps as simple screens, with one
                            // extra filter on flashes that do not exist.
                            _curScanBordCount += _standardScreenInfo.ScannerCount;
                            lock (_addScanBoardObj)
                            {
                                for (int j = 0; j < sBTop.Count; j++)
                                {
                                    if (_bConfigScanBoardAgain)
                                    {
                                        return;
                                    }
                                    if (sBTop[j].scanBdPro == null || sBTop[j].scanBdPro.FlashPTopology == null || sBTop[j].scanBdRegionInfo == null)
                                    {
                                        _curScanBordCount--;
                                        continue;
                                    }
                                    _tempScanBoardInfo = (ScanBoardRegionInfo)sBTop[j].scanBdRegionInfo.Clone();
                                    if (_tempScanBoardInfo.SenderIndex == 255)
                                    {
                                        _curScanBordCount--;
                                        continue;
                                    }
                                    FlashTopology _tempFlashTopology = (FlashTopology)sBTop[j].scanBdPro.FlashPTopology.Clone();
                                    for (int j1 = 0; j1 < _tempFlashTopology.FlashTopologyAndMeaasges.Count; j1++)
                                    {
                                        rectKey = GetMonitorColorAndValue.GetRectangleKey(commPort, _tempScanBoardInfo.SenderIndex, _tempScanBoardInfo.PortIndex, _tempScanBoardInfo.ConnectIndex,
                                            _tempFlashTopology.FlashTopologyAndMeaasges[j1].SerialNumOfThisBus, _tempFlashTopology.FlashTopologyAndMeaasges[j1].FlashSerialNumOnThisBus);
                                        scanRectInScreenLocation = new Rectangle(_tempScanBoardInfo.X - curScreenPosition.X + screenRect.X + _tempFlashTopology.FlashTopologyAndMeaasges[j1].StartXOfThisFlash,
                                            _tempScanBoardInfo.Y - curScreenPosition.Y + screenRect.Y + _tempFlashTopology.FlashTopologyAndMeaasges[j1].StartYOfThisFlash,
                                            _tempFlashTopology.FlashTopologyAndMeaasges[j1].PixelColsOfThisFlash, _tempFlashTopology.FlashTopologyAndMeaasges[j1].PixelRowsOfThisFlash);
                                        using (Region r = new Region(new Rectangle(_standardScreenInfo.GetScreenPosition(), _standardScreenInfo.GetScreenSize()))) //在屏内
                                        {
                                            if (!r.IsVisible(scanRectInScreenLocation))
                                            {
                                                continue;
                                            }
                                        }
                                        newGridRectObj = new ScanBoardGridBindObj();
                                        newGridRectObj.ScanBoardAndMonitorInfo = new SBInfoAndMonitorInfo();
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData = new FlashRunTimeInfo();
                                        newGridRectObj.ScanBoardAndMonitorInfo.CommPortName = commPort;
                                        newGridRectObj.ScanBoardAndMonitorInfo.ScreenIndex = currentScreenIndex;
                                        newGridRectObj.ScanBoardAndMonitorInfo.SBAddress = GetScanBoardKey(_tempScanBoardInfo.SenderIndex, _tempScanBoardInfo.PortIndex, _tempScanBoardInfo.ConnectIndex);
                                        newGridRectObj.ScanBoardAndMonitorInfo.SBColIndex = j;
                                        newGridRectObj.ScanBoardAndMonitorInfo.SBRowIndex = j;
                                        newGridRectObj.ScanBoardAndMonitorInfo.ScanBordInfo = _tempScanBoardInfo;
                                        newGridRectObj.ScanBoardAndMonitorInfo.virModeType = virModeType;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = string.Empty;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.ScanBd = sBTop[j].scanBdPro;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.IsValid = ReadTimeValid.Unkonwn;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex = _tempFlashTopology.FlashTopologyAndMeaasges[j1].FlashSerialNumOnThisBus;
                                        newGridRectObj.ScanBoardAndMonitorInfo.MonitorData.BusIndex = _tempFlashTopology.FlashTopologyAndMeaasges[j1].SerialNumOfThisBus;
                                        // Standard screens also drop flashes their topology marks
                                        // as absent; this check comes after the object is built,
                                        // so that object is simply discarded.
                                        if (!_tempFlashTopology.FlashTopologyAndMeaasges[j1].ThisFlashExist)
                                        {
                                            continue;
                                        }
                                        AddOneRectangleInfo(scanRectInScreenLocation, rectKey, newGridRectObj);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the flash pass for all remaining ports; it is logged and the
                // board pass below still runs.
                ReportLayoutError(ex);
            }

            //更新扫描板状态
            try
            {
                ScreenGridBindObj screenGridObj = null;
                // Second pass: adds one outline per scan board, bound to a ScreenGridBindObj. The
                // by-box ID numbering uses these outlines to group flash rectangles by board.
                foreach (string commPort in _curAllLedScreenRectDic.Keys)
                {
                    // Stops checking only between ports and boards, so one board in progress
                    // finishes before a stop request is seen.
                    if (_bConfigScanBoardAgain)
                    {
                        return;
                    }
                    for (int i = 0; i < _curAllLedScreenRectDic[commPort].Count; i++)
                    {
                        if (_bConfigScanBoardAgain)
                        {
                            return;
                        }
                        screenGridObj = new ScreenGridBindObj();
                        if (_physicalScreenInfo.LedInfoDic[commPort][i] == null)
                        {
                            continue;
                        }
                        curScreenPosition = _physicalScreenInfo.LedInfoDic[commPort][i].GetScreenPosition();
                        screenRect = _curAllLedScreenRectDic[commPort][i].ScreenRect;

                        if (_physicalScreenInfo.LedInfoDic[commPort][i].Type == LEDDisplyType.SimpleSingleType)
                        {
                            lock (_curScreenInfoChangedObj)
                            {
                                _simpleScreenInfo = (SimpleLEDDisplayInfo)_physicalScreenInfo.LedInfoDic[commPort][i];
                            }
                            lock (_addScanBoardObj)
                            {
                                // The simple screen is a rows-by-columns table of boards; empty
                                // cells take one off the board count. The outline keys here use
                                // the screen's list position i, row j and column k, not board
                                // addresses.
                                for (int j = 0; j < _simpleScreenInfo.ScanBdRows; j++)
                                {
                                    if (_bConfigScanBoardAgain)
                                    {
                                        return;
                                    }
                                    for (int k = 0; k < _simpleScreenInfo.ScanBdCols; k++)
                                    {
                                        if (_bConfigScanBoardAgain)
                                        {
                                            return;
                                        }
                                        // The indexer takes column k first, then row j.
                                        if (_simpleScreenInfo[k, j] == null)
                                        {
                                            _curScanBordCount--;
                                            continue;
                                        }
                                        screenGridObj = new ScreenGridBindObj();
                                        screenGridObj.ScreenIsValid = true;
                                        _tempScanBoardInfo = (ScanBoardRegionInfo)_simpleScreenInfo[k, j].Clone();
                                        // Example: port P, screen 0, row 1 and column 2 give P, 0,
                                        // 1 and 2 joined by the separator.
                                        rectKey = commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + i + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + j + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + k;
                                        scanRectInScreenLocation = new Rectangle(_tempScanBoardInfo.X - curScreenPosition.X + screenRect.X,
                                                                _tempScanBoardInfo.Y - curScreenPosition.Y + screenRect.Y,
                                                                _tempScanBoardInfo.Width, _tempScanBoardInfo.Height);
                                        screenGridObj.CommPortName = commPort;
                                        // ScreenIndex holds the column k here, not the screen's
                                        // index.
                                        screenGridObj.ScreenIndex = (byte)k;
                                        screenGridObj.ScreenRect = scanRectInScreenLocation;
                                        AddOneRectangleInfo(scanRectInScreenLocation, rectKey, screenGridObj);
                                    }
                                }
                            }
                            continue;
                        }
                        if (_physicalScreenInfo.LedInfoDic[commPort][i].Type == LEDDisplyType.StandardType)
                        {
                            lock (_curScreenInfoChangedObj)
                            {
                                _standardScreenInfo = (StandardLEDDisplayInfo)_physicalScreenInfo.LedInfoDic[commPort][i];
                            }
                            lock (_addScanBoardObj)
                            {
                                // j counts boards in list order and the clone is read by that
                                // position; the key comes from the enumerated region info.
                                byte j = 0;
                                foreach (ScanBoardRegionInfo sBInfo in _standardScreenInfo.ScannerRegionList)
                                {
                                    screenGridObj = new ScreenGridBindObj();
                                    screenGridObj.ScreenIsValid = true;
                                    _tempScanBoardInfo = (ScanBoardRegionInfo)_standardScreenInfo[j].Clone();
                                    // Outline key is port, sender, output port and board joined by
                                    // the separator, which is the port name followed by what
                                    // GetScanBoardKey gives; flash keys are matched to it by
                                    // prefix in RefreshDisplayAndStatisticsInfoBySetId.
                                    rectKey = commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + sBInfo.SenderIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + sBInfo.PortIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + sBInfo.ConnectIndex;
                                    scanRectInScreenLocation = new Rectangle(_tempScanBoardInfo.X - curScreenPosition.X + screenRect.X,
                                                               _tempScanBoardInfo.Y - curScreenPosition.Y + screenRect.Y,
                                                               _tempScanBoardInfo.Width, _tempScanBoardInfo.Height);
                                    screenGridObj.CommPortName = commPort;
                                    screenGridObj.ScreenIndex = j++;
                                    screenGridObj.ScreenRect = scanRectInScreenLocation;
                                    // Boards with sender index 255 still advance j but get no
                                    // outline.
                                    if (sBInfo.SenderIndex != 255)
                                    {
                                        AddOneRectangleInfo(scanRectInScreenLocation, rectKey, screenGridObj);
                                    }
                                }
                            }
                            continue;
                        }
                        // Complex screens get only board outlines from this method; their flash
                        // details appear in the grid fed by FlashDataGridView.
                        if (_physicalScreenInfo.LedInfoDic[commPort][i].Type == LEDDisplyType.ComplexType)
                        {
                            lock (_curScreenInfoChangedObj)
                            {
                                _complexLEDDisplayInfo = (ComplexLEDDisplayInfo)_physicalScreenInfo.LedInfoDic[commPort][i];
                            }
                            lock (_addScanBoardObj)
                            {
                                byte j = 0;
                                foreach (ScanBoardRegionInfo sBInfo in _complexLEDDisplayInfo.ScanBoardRegionInfoList)
                                {
                                    screenGridObj = new ScreenGridBindObj();
                                    screenGridObj.ScreenIsValid = true;
                                    _tempScanBoardInfo = (ScanBoardRegionInfo)_complexLEDDisplayInfo[j].Clone();
                                    rectKey = commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + sBInfo.SenderIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + sBInfo.PortIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + sBInfo.ConnectIndex;
                                    scanRectInScreenLocation = new Rectangle(_tempScanBoardInfo.X - curScreenPosition.X + screenRect.X,
                                                               _tempScanBoardInfo.Y - curScreenPosition.Y + screenRect.Y,
                                                               _tempScanBoardInfo.Width, _tempScanBoardInfo.Height);
                                    screenGridObj.CommPortName = commPort;
                                    screenGridObj.ScreenIndex = j++;
                                    screenGridObj.ScreenRect = scanRectInScreenLocation;
                                    if (sBInfo.SenderIndex != 255)
                                    {
                                        AddOneRectangleInfo(scanRectInScreenLocation, rectKey, screenGridObj);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged, and the completion notice and grid refresh below
                // still run.
                ReportLayoutError(ex);
            }
            }
            // Reached only when no early return happened, and after the lock is released: the
            // completion event stops and hides the indicator, then the grid is repainted.
            BeginNotifyAddGridComplate();
            DataGridViewRefresh();
        }

        /// <summary>
        /// Writes the exception's full text, which includes its stack trace, to the system log
        /// under a fixed prefix.
        /// </summary>
        private void ReportLayoutError(Exception ex)
        {
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("UC_FlashInfoDisplay layout: " + ex.ToString());
        }

        /// <summary>
        /// 通知所有事件处理程序已经完成配置
        /// </summary>
        private void BeginNotifyAddGridComplate()
        {
            // Calls each subscriber asynchronously on the thread pool, so the layout thread does
            // not wait for them. The constructor subscribes this control's own handler before any
            // pass starts, so the list holds at least that one. Subscribers get this control as
            // sender and null event data.
            foreach (EventHandler d in CompeleteConfigScanBoardDisplayEvent.GetInvocationList())
            {
                if (d != null)
                {
                    d.BeginInvoke(this, null, null, null);
                }
            }
        }

        /// <summary>
        /// 完成扫描板界面配置
        /// </summary>
        private void MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent(object sender, EventArgs e)
        {
            // Arrives on a thread-pool thread from BeginNotifyAddGridComplate, so it re-posts
            // itself to the UI thread with BeginInvoke before touching the indicator.
            if (InvokeRequired)
            {
                EventHandler compledEvent = new EventHandler(MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent);
                this.BeginInvoke(compledEvent, new object[] { sender, e });
                return;
            }
            _indicator.Stop();
            _indicator.Hide();
        }

        /// <summary>
        /// 通用函数，得到一个扫描板地址的唯一标识
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="portIndex">输出口序号</param>
        /// <param name="connectIndex">接收卡序号</param>
        /// <returns>扫描板地址</returns>
        private string GetScanBoardKey(int senderIndex, int portIndex, int connectIndex)
        {
            // Example: sender 0, port 1 and board 2 give 0, 1 and 2 joined by the separator. This
            // is a board outline key with the port name and its separator taken off the front.
            return senderIndex.ToString() + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + portIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + connectIndex;
        }

        /// <summary>
        /// 添加一个矩形
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="key">矩形标识</param>
        /// <param name="customObj">绑定对象</param>
        private void AddOneRectangleInfo(Rectangle rect, string key, IGridBiningObject customObj)
        {
            // Called from the thread-pool pass. An existing key is left as is, so the first
            // rectangle added under a key wins.
            try
            {
                // Makes repeated or overlapping passes idempotent per key instead of throwing on a
                // duplicate.
                if (!uC_StatusRectangleLayout_Draw.GridDic.ContainsKey(key))
                {
                    uC_StatusRectangleLayout_Draw.AddRectangularGrid(rect, key, true, customObj);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the layout are swallowed here, and the rectangle is not added.
                ex.ToString();
            }

        }
        #endregion

        #region 右键菜单绑定方法
        /// <summary>
        /// 查看复杂灯板监控
        /// </summary>
        private void toolStripMenuItem_MoustRight_Click(object sender, EventArgs e)
        {
            // Sends the first selected flash rectangle that has monitor info, as a clone, to
            // SelectedGridInfoEvent; board outlines and further selections are not included.
            List<RectangularGridInfo> selectedList = uC_StatusRectangleLayout_Draw.SelectedGrid;
            if (selectedList != null && selectedList.Count > 0)
            {
                List<SBInfoAndMonitorInfo> sbInfos = new List<SBInfoAndMonitorInfo>();
                for (int i = 0; i < selectedList.Count; i++)
                {
                    if (selectedList[i].CustomObj is ScanBoardGridBindObj)
                    {
                        ScanBoardGridBindObj temp = (ScanBoardGridBindObj)selectedList[i].CustomObj;
                        if (temp.ScanBoardAndMonitorInfo != null)
                        {
                            sbInfos.Add((SBInfoAndMonitorInfo)temp.ScanBoardAndMonitorInfo.Clone());
                            // The break keeps the list to one entry even when several flash
                            // rectangles are selected.
                            break;
                        }
                    }
                }
                if (SelectedGridInfoEvent != null && sbInfos.Count > 0)
                {
                    SelectedGridInfoEvent(this, new SelectedGridInfoEventArgs(sbInfos));
                }
            }
        }

        /// <summary>
        /// 左键单击查看相关复杂模组灯板
        /// </summary>
        private void uC_StatusRectangleLayout_Draw_GridMouseDown(object sender, RectangularGridMouseEventArgs e)
        {
            // Invoke waits for the UI thread, so a caller on another thread sees the mouse-down
            // fully handled before it continues.
            if (InvokeRequired)
            {
                RectangularGridMouseEventHandler mouseEventHandler = new RectangularGridMouseEventHandler(uC_StatusRectangleLayout_Draw_GridMouseDown);
                this.Invoke(mouseEventHandler, new object[] { sender, e });
                return;
            }
            // Raised only for flash rectangles with monitor info; subscribers get a clone of that
            // info, not the object held by the rectangle.
            if (SelectChangeEvent != null && e.GridInfo != null && e.GridInfo.CustomObj != null)
            {
                List<SBInfoAndMonitorInfo> sbInfos = new List<SBInfoAndMonitorInfo>();
                ScanBoardGridBindObj curSelectGird = e.GridInfo.CustomObj as ScanBoardGridBindObj;
                if (curSelectGird != null && curSelectGird.ScanBoardAndMonitorInfo != null)
                {
                    sbInfos.Add((SBInfoAndMonitorInfo)curSelectGird.ScanBoardAndMonitorInfo.Clone());
                }
                if (sbInfos.Count > 0)
                {
                    SelectChangeEvent(this, new SelectedGridInfoEventArgs(sbInfos));
                }
            }
            // With editing disallowed the menu item is hidden and no overlap checks run.
            if (!_isCanDeleteData)
            {
                contextMenuStrip_MouseRight.Items[0].Visible = false;
                return;
            }
            // The using statement is the body of this if; with no rectangle under the pointer the
            // item is hidden by the last line.
            if (e.GridInfo != null)
            using (Region curRegon = new Region(e.GridInfo.Region))
            {
                List<RectangularGridInfo> _selecedGeidInfos = uC_StatusRectangleLayout_Draw.SelectedGrid;
                if (_selecedGeidInfos != null && _selecedGeidInfos.Count > 0)
                {
                    // IsVisible with a rectangle on the clicked region is true when a selected
                    // rectangle overlaps it; if that rectangle is a flash, the item is shown with
                    // fresh language text.
                    for (int i = 0; i < _selecedGeidInfos.Count; i++)//判断是否有多选框
                    {
                        Rectangle temp = _selecedGeidInfos[i].Region;
                        if (curRegon.IsVisible(temp) && _selecedGeidInfos[i].CustomObj is ScanBoardGridBindObj)
                        {
                            contextMenuStrip_MouseRight.Items[0].Visible = true;
                            UpdateLanguaue();
                            return;
                        }
                    }
                    // Otherwise, if some rectangle other than the first selected one overlaps both
                    // that selection and the clicked region, the item is hidden.
                    using (Region tempRegion = new Region(_selecedGeidInfos[0].Region))
                    foreach (string key in uC_StatusRectangleLayout_Draw.GridDic.Keys)//判断是否有交集
                    {
                        if (_selecedGeidInfos[0].Key != key && tempRegion.IsVisible(uC_StatusRectangleLayout_Draw.GridDic[key].Region) && curRegon.IsVisible(uC_StatusRectangleLayout_Draw.GridDic[key].Region))
                        {
                            contextMenuStrip_MouseRight.Items[0].Visible = false;
                            UpdateLanguaue();
                            return;
                        }
                    }
                }
            }
            // Any path that does not find a selected flash rectangle under the click ends with the
            // item hidden.
            contextMenuStrip_MouseRight.Items[0].Visible = false;
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        public bool UpdateLanguaue()
        {
            // Sets the menu item text from the language table, falling back to the built-in text
            // when the key is missing; it returns true on both paths.
            string tmpString = "";
            if(!CustomTransform.GetLanguageString("toolStripMenuItem_MoustRight",Frm_DisplayModuleID.HsLangTable,out tmpString))
            {
                tmpString = "设置灯板ID";
            }
            toolStripMenuItem_MoustRight.Text = tmpString;
            return true;
        }

        /// <summary>
        /// 清除选中的灯板数据
        /// </summary>
        private void toolStripMenuItem_ClearAll_Click(object sender, EventArgs e)
        {
            // Same steps as the right-click item handler: raises SelectedGridInfoEvent with a
            // clone of the first selected flash rectangle's info.
            List<RectangularGridInfo> selectedList = uC_StatusRectangleLayout_Draw.SelectedGrid;
            if (selectedList != null && selectedList.Count > 0)
            {
                List<SBInfoAndMonitorInfo> sbInfos = new List<SBInfoAndMonitorInfo>();
                for (int i = 0; i < selectedList.Count; i++)
                {
                    if (selectedList[i].CustomObj is ScanBoardGridBindObj)
                    {
                        ScanBoardGridBindObj temp = (ScanBoardGridBindObj)selectedList[i].CustomObj;
                        if (temp.ScanBoardAndMonitorInfo != null)
                        {
                            sbInfos.Add((SBInfoAndMonitorInfo)temp.ScanBoardAndMonitorInfo.Clone());
                            break;
                        }
                    }
                }
                if (SelectedGridInfoEvent != null && sbInfos.Count > 0)
                {
                    SelectedGridInfoEvent(this, new SelectedGridInfoEventArgs(sbInfos));
                }
            }
        }
        /// <summary>
        /// Attached in the designer and does nothing, so the menu opens with the item visibility
        /// set by the last mouse-down.
        /// </summary>
        private void contextMenuStrip_MouseRight_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Opens the ID dialog for a flash rectangle when UC_DrowOneScreenInfoold.CanSetFlashID
        /// allows it, then writes the chosen ID into the rectangle's monitor data and redraws.
        /// </summary>
        private void uC_StatusRectangleLayout_Draw_GridMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
            if (e.GridInfo != null)
            {
                ScanBoardGridBindObj scanBoardGridBind = e.GridInfo.CustomObj as ScanBoardGridBindObj;
                // Board outlines carry a ScreenGridBindObj, so the cast yields null for them and
                // they are ignored.
                if (scanBoardGridBind==null|| (!UC_DrowOneScreenInfoold.CanSetFlashID))
                {
                    return;
                }
                using (Frm_SetFlashID frm_SetFlashID= new Frm_SetFlashID())
                {
                    List<string> idList = new List<string>();
                    // Collects the current ID of every flash rectangle, this one included, and
                    // hands the list to the dialog.
                    foreach (RectangularGridInfo item in uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x=>x.CustomObj is ScanBoardGridBindObj))
                    {
                        ScanBoardGridBindObj ggg = item.CustomObj as ScanBoardGridBindObj;
                        idList.Add(ggg.ScanBoardAndMonitorInfo.MonitorData.ID);
                    }
                    frm_SetFlashID.StartPosition = FormStartPosition.CenterParent;
                    frm_SetFlashID.FlashID = scanBoardGridBind.ScanBoardAndMonitorInfo.MonitorData.ID;
                    frm_SetFlashID.IdList = idList;
                    if (frm_SetFlashID.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    scanBoardGridBind.ScanBoardAndMonitorInfo.MonitorData.ID = frm_SetFlashID.SetedFlashID;
                    // Keeps the message text before the first ID marker and appends the marker
                    // with the new ID wrapped by GetIdString. Example: a message of text T,
                    // marker, old ID becomes T, marker, new ID. With no marker the whole message
                    // is kept and the marker and ID appended.
                    scanBoardGridBind.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = scanBoardGridBind.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0] + "ID：" + GetIdString(frm_SetFlashID.SetedFlashID);
                    uC_StatusRectangleLayout_Draw.InvalidateDrawArea();
                }
            }
        }

        private void uC_StatusRectangleLayout_Draw_GridMouseMove(object sender, RectangularGridMouseEventArgs e)
        {
            // The tooltip is created on the first mouse move, owned by the parent form and using
            // this control's font.
            if (_customToolTip == null)
            {
                _customToolTip = new CustomToolTip();
                _customToolTip.Owner = ParentForm;
                _customToolTip.TipContentFont = Font;
            }
            if (e.GridInfo != null)
            {
                ScanBoardGridBindObj scanBoardGridBind = e.GridInfo.CustomObj as ScanBoardGridBindObj;
                // The tip is attached to the layout's fourth child control and is set only when
                // that child exists.
                if (uC_StatusRectangleLayout_Draw.Controls.Count > 3)
                {
                    // Shows the flash's ID; a flash with an empty ID, or a board outline, clears
                    // the tip instead.
                    if (scanBoardGridBind != null && !string.IsNullOrEmpty(scanBoardGridBind.ScanBoardAndMonitorInfo.MonitorData.ID))
                    {
                        List<string> textContent=new List<string>();
                        textContent.Add(scanBoardGridBind.ScanBoardAndMonitorInfo.MonitorData.ID);
                        _customToolTip.SetTipInfo(uC_StatusRectangleLayout_Draw.Controls[3], textContent);
                        return;
                    }
                    _customToolTip.SetTipInfo(uC_StatusRectangleLayout_Draw.Controls[3],  null);
                }
            }
        }

        /// <summary>
        /// One-way switch: nothing in this class sets _isEditing back to false.
        /// </summary>
        public void SetIsEditing()
        {
            _isEditing = true;
        }
        /// <summary>
        /// Numbers the grid rows from 1 in list order and rebuilds the grid. Prefix P gives P-1,
        /// P-2 and so on; an empty or null prefix gives 1, 2 and so on.
        /// </summary>
        public void CreateIDSortList(string perText)
        {
            string perString;
            if (string.IsNullOrEmpty(perText))
            {
                perString = "";
            }
            else
            {
                perString = perText + "-";
            }
            // Writes into the shared list, so the list the caller passed to FlashDataGridView sees
            // the new IDs too.
            for (int i = 0; i < _sBModuelFlashIDInfos.Count; i++)
            {
                _sBModuelFlashIDInfos[i].Id = perString + (i + 1);
            }
            SetDataSource();
        }
        /// <summary>
        /// Same as CreateIDSortList but counting down: with three rows and prefix P the IDs are
        /// P-3, P-2 and P-1.
        /// </summary>
        public void CreateIDRevertSortList(string perText)
        {
            string perString;
            if (string.IsNullOrEmpty(perText))
            {
                perString = "";
            }
            else
            {
                perString = perText + "-";
            }
            for (int i = 0; i < _sBModuelFlashIDInfos.Count; i++)
            {
                // Count minus i gives the last row the value 1.
                _sBModuelFlashIDInfos[i].Id = perString + (_sBModuelFlashIDInfos.Count - i);
            }
            SetDataSource();
        }
        /// <summary>
        /// Finds SBInfo entries whose grid row has a different ID, copies the row's ID into the
        /// entry and returns wrappers for just those changed entries. Rows and entries are compared
        /// on their stored zero-based values, not the one-based numbers shown.
        /// </summary>
        public List<ScanBoardGridBindObj> GetFlashListComplex()
        {
            List<ScanBoardGridBindObj> sbModuelFlashIDInfos = new List<ScanBoardGridBindObj>();
            foreach (SBInfoAndMonitorInfo item in SBInfo.Values)
            {
                for (int i = 0; i < _sBModuelFlashIDInfos.Count; i++)
                {
                    // A match needs sender, output port, board, bus and flash index all equal and
                    // the IDs different; an entry can match more than one row and then be added
                    // more than once.
                    if (_sBModuelFlashIDInfos[i].Sender == item.ScanBordInfo.SenderIndex && _sBModuelFlashIDInfos[i].Port == item.ScanBordInfo.PortIndex && _sBModuelFlashIDInfos[i].ScanBd == item.ScanBordInfo.ConnectIndex && _sBModuelFlashIDInfos[i].Bus == item.MonitorData.BusIndex && _sBModuelFlashIDInfos[i].ConnectFlashIndex == item.MonitorData.ConnectFlashIndex && _sBModuelFlashIDInfos[i].Id != item.MonitorData.ID)
                    {
                        // Writes the ID into the SBInfo entry itself, so the dictionary now holds
                        // the new ID; each wrapper points to that same entry.
                        item.MonitorData.ID = _sBModuelFlashIDInfos[i].Id;
                        sbModuelFlashIDInfos.Add(new ScanBoardGridBindObj() { ScanBoardAndMonitorInfo = item });

                    }
                }
            }
            return sbModuelFlashIDInfos;
        }

        /// <summary>
        /// Validates an edited Id cell and either stores the value in _sBModuelFlashIDInfos or
        /// shows a message, then puts the stored ID back into the cell and locks it again.
        /// </summary>
        private void dataGridView_ComplexModuelInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Index 10 is the Id column, the last of the eleven InitFormControl adds.
            if (e.RowIndex < 0|| e.ColumnIndex != 10)
            {
                return;
            }
            // Longer than 240 characters is rejected: 241 characters fail, 240 pass this check.
            if (Convert.ToString(((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Length>240)
            {
                string result = "";
                if (!CustomTransform.GetLanguageString("FlashIDIsTooLong", Frm_DisplayModuleID.HsLangTable, out result))
                {
                    result = "灯板ID长度过长！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, result);
            }
            else if(_sBModuelFlashIDInfos.Find(x=>!x.IsEqual(_sBModuelFlashIDInfos[e.RowIndex]) && x.Id.Equals(Convert.ToString(((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))!=null)
            {
                // Reached when another row, one not IsEqual to the edited row, already holds the
                // entered ID.
                string result = "";
                if (!CustomTransform.GetLanguageString("iDIsRepeat", Frm_DisplayModuleID.HsLangTable, out result))
                {
                    result = "灯板ID重复请重新输入！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, result);
            }
            else
            {
                // Only an accepted value reaches the list; the lines after the branches copy the
                // list's ID back into the cell, so a rejected edit shows the old ID again.
                _sBModuelFlashIDInfos[e.RowIndex].Id = Convert.ToString(((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            }
            ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value = _sBModuelFlashIDInfos[e.RowIndex].Id;
            ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
        }
        /// <summary>
        /// Opens only the Id cell, and only after SetIsEditing; the cell stays editable until
        /// CellEndEdit locks it again.
        /// </summary>
        private void DataGridView_ComplexModuelInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row has index -1, so double-clicks on headers are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != 10|| !_isEditing)
            {
                return;
            }
            ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
            dataGridView_ComplexModuelInfo.CurrentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            dataGridView_ComplexModuelInfo.BeginEdit(true);
        }

        /// <summary>
        /// The grid reuses its text box editing control, so the handler is detached before
        /// attaching; otherwise every edit would add one more copy.
        /// </summary>
        private void dataGridView_ComplexModuelInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                // Removing a handler that is not attached does nothing, so the first call is
                // harmless.
                tb.KeyPress -= textBox_KeyPress;
                tb.KeyPress += textBox_KeyPress;//键盘被按下
            }
        }
        /// <summary>
        /// 限制输入中文
        /// </summary>
        void textBox_KeyPress(object sender, KeyPressEventArgs e)//键盘被按下事件
        {
            // Discards any typed character in the range U+4E00 to U+9FA5; only keystrokes are
            // filtered, not text pasted in.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"[\u4e00-\u9fa5]"))//屏蔽输入中文
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// IDs longer than four characters get a line break before every seventh character,
        /// starting with the first, so a ten-character ID ABCDEFGHIJ becomes a line break, ABCDEFG,
        /// a line break, HIJ. IDs of four or fewer characters are returned unchanged.
        /// </summary>
        private string GetIdString(string id)
        {
            if (id.Length > 4)
            {
                string newid = string.Empty;
                for (int i = 0; i < id.Length; i++)
                {
                    // i of 0 also meets this test, so the wrapped text always begins with a line
                    // break.
                    if (i % 7 == 0)
                    {
                        newid += Environment.NewLine;
                    }
                    newid += id[i].ToString();
                }
                return newid;
            }
            else
            {
                return id;
            }
        }
        /// <summary>
        /// 扫描板与位置的对应信息
        /// </summary>
        internal class ModuleKeyLocationInfo
        {
            /// <summary>
            /// Plain holder of a key and an X, Y position, with no behaviour of its own.
            /// </summary>
            public string Key { set; get; }
            public int X { set; get; }
            public int Y { set; get; }
        }

        /// <summary>
        /// 统计灯板信息
        /// </summary>
        private void StatisticsFaultAndAlarmInfo()
        {
            // Walks every rectangle and merges monitor data into each flash rectangle; both
            // binding types added in this class implement IGridBiningObject, so the cast succeeds
            // for them.
            IGridBiningObject exGirdObj = null;
            ScanBoardGridBindObj sbGridObj = null;
            foreach (string key in uC_StatusRectangleLayout_Draw.GridDic.Keys)
            {
                exGirdObj = (IGridBiningObject)uC_StatusRectangleLayout_Draw[key].CustomObj;
                // Board outlines are skipped; only flash rectangles take monitor data.
                if (exGirdObj.Type != GridType.ScanBoardGird)
                    continue;
                sbGridObj = (ScanBoardGridBindObj)exGirdObj;
                GetOneScanBoardStatisticsInfo(key, sbGridObj.ScanBoardAndMonitorInfo);
            }
        }

        /// <summary>
        /// 获取单个灯板的统计信息
        /// </summary>
        private void GetOneScanBoardStatisticsInfo(string key, SBInfoAndMonitorInfo sbInfAndMonitInf)
        {
            // Only the read state, message and ID are copied, from a clone of the SBInfo entry,
            // into the rectangle's own info.
            if (_sbInfo.ContainsKey(key))
            {
                SBInfoAndMonitorInfo temp = (SBInfoAndMonitorInfo)_sbInfo[key].Clone();
                sbInfAndMonitInf.MonitorData.IsValid = temp.MonitorData.IsValid;
                sbInfAndMonitInf.MonitorData.ModuleMsg = temp.MonitorData.ModuleMsg;
                sbInfAndMonitInf.MonitorData.ID = temp.MonitorData.ID;
                // Removing the entry means the next refresh does not apply it again unless the
                // caller puts a new one in SBInfo.
                _sbInfo.Remove(key);
            }
        }

        /// <summary>
        /// 显示或刷新统计信息
        /// </summary>
        public void RefreshDisplayAndStatisticsInfo()
        {
            // The merge runs on the caller's thread and reads the layout's rectangles there; only
            // the redraw is sent to the UI thread, and Invoke waits for it.
            StatisticsFaultAndAlarmInfo();
            Invoke(new Action(() =>
            {
                uC_StatusRectangleLayout_Draw.InvalidateDrawArea();
            }));
        }

        public void SetSingleFlashID(SBInfoAndMonitorInfo sb)
        {
            // Matches on board address and flash index, not bus; the first match wins. A matching
            // flash rectangle must exist, since FirstOrDefault returns null otherwise and the
            // member access then throws.
            ScanBoardGridBindObj gridBindObj = uC_StatusRectangleLayout_Draw.GridDic.Values.FirstOrDefault(x=>x.CustomObj is ScanBoardGridBindObj && ((ScanBoardGridBindObj)x.CustomObj).ScanBoardAndMonitorInfo.SBAddress==sb.SBAddress && ((ScanBoardGridBindObj)x.CustomObj).ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex== sb.MonitorData.ConnectFlashIndex).CustomObj as ScanBoardGridBindObj;
            gridBindObj.ScanBoardAndMonitorInfo.MonitorData.ID = sb.MonitorData.ID;
            string sid= gridBindObj.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
            // The message is replaced by the incoming one as it stands, not rebuilt from the ID.
            gridBindObj.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = sb.MonitorData.ModuleMsg;
            uC_StatusRectangleLayout_Draw.InvalidateDrawArea();
        }

        /// <summary>
        /// Returns the live binding objects, not copies, for flash rectangles whose state is no
        /// longer unknown and whose ID is under 240 characters.
        /// </summary>
        public List<ScanBoardGridBindObj> GetFlashList()
        {
            List<ScanBoardGridBindObj> sbModuelFlashIDInfos = new List<ScanBoardGridBindObj>();
            foreach (RectangularGridInfo item in uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => x.CustomObj is ScanBoardGridBindObj))
            {
                ScanBoardGridBindObj ggg=item.CustomObj as ScanBoardGridBindObj;
                
               // Rectangles still in the unknown state set at creation are left out.
               if(ggg.ScanBoardAndMonitorInfo.MonitorData.IsValid !=ReadTimeValid.Unkonwn)//去除无效灯板
                {
                    if (ggg.ScanBoardAndMonitorInfo.MonitorData.ID.Length < 240)//去除超出上限的ID
                    {
                        sbModuelFlashIDInfos.Add(ggg);
                    }
                    continue;
                }
            }
            return sbModuelFlashIDInfos;
        }
        /// <summary>
        /// Renumbers flash IDs by position or flash index and rewrites each message to end with the
        /// ID marker and the wrapped ID. byBox numbers the flashes of each board separately;
        /// otherwise the numbering runs over all flash rectangles. isASC false reverses the order,
        /// and for SortByN and SortByZLtoR the secondary order as well.
        /// </summary>
        public void RefreshDisplayAndStatisticsInfoBySetId(ESortType sort, bool byBox, string perText, bool isASC)
        {
            string perString;
            if (string.IsNullOrEmpty(perText))
            {
                perString = "";
            }
            else
            {
                perString = perText + "-";
            }
            // By box, each board outline's key plus the separator becomes a prefix that picks out
            // that board's flash rectangles.
            if (byBox)
            {
                // Appending the separator keeps boards apart whose keys share leading text: a
                // board ending in 2 does not pick up flash keys of a board ending in 21.
                foreach (var box in uC_StatusRectangleLayout_Draw.GridDic.Where(x => x.Value.CustomObj is ScreenGridBindObj).Select(x => new { Key = x.Key + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE }))
                {
                    // SortByY orders by Y, then X, both ascending; descending reverses both.
                    if (sort == ESortType.SortByY)//从上到下
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic
                        .Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key))
                        .OrderBy(x => x.Value.Region.Y).ThenBy(x => x.Value.Region.X);
                        // The descending query replaces the ascending one before anything is
                        // enumerated, so only one ordering is applied.
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic
                           .Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key))
                           .OrderByDescending(x => x.Value.Region.Y).ThenByDescending(x => x.Value.Region.X);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.Value.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            // Example: prefix P, SBColIndex 3 and first place in the order give
                            // P-3-0; the ordinal restarts at 0 for each board.
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    // SortByN orders by X ascending, then Y descending; descending reverses both
                    // keys.
                    if (sort == ESortType.SortByN)//从左到右
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic
                       .Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key))
                       .OrderBy(x => x.Value.Region.X).ThenByDescending(x => x.Value.Region.Y);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic
                           .Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key))
                           .OrderByDescending(x => x.Value.Region.X).ThenBy(x => x.Value.Region.Y);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.Value.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    // SortByNumber orders by flash index, but the ID is built from the board
                    // address and flash index, so the order does not change the IDs given.
                    if (sort == ESortType.SortByNumber)//按序列号排序
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key)).OrderBy(x => ((ScanBoardGridBindObj)x.Value.CustomObj).ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key)).OrderByDescending(x => ((ScanBoardGridBindObj)x.Value.CustomObj).ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex);
                        }
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.Value.CustomObj as ScanBoardGridBindObj;
                            // Example: prefix P, address A and flash index 2 give P-A-2, with A
                            // written as GetScanBoardKey builds it.
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBAddress, sb.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    // SortByZLtoR orders by Y ascending, then X descending; descending gives Y
                    // descending, then X ascending.
                    if (sort == ESortType.SortByZLtoR)
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key)).OrderBy(x => x.Value.Region.Y).ThenByDescending(x => x.Value.Region.X);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key)).OrderByDescending(x => x.Value.Region.Y).ThenBy(x => x.Value.Region.X);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.Value.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    // SortByNUtoD orders by X, then Y, both ascending; descending reverses both.
                    if (sort == ESortType.SortByNUtoD)
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key)).OrderBy(x => x.Value.Region.X).ThenBy(x => x.Value.Region.Y);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Where(x => x.Value.CustomObj is ScanBoardGridBindObj && x.Key.StartsWith(box.Key)).OrderByDescending(x => x.Value.Region.X).ThenByDescending(x => x.Value.Region.Y);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.Value.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                }
            }
            else
            {
                // Without byBox the query does not filter by board: for each board outline every
                // flash rectangle on the layout is numbered, so the numbering runs once per
                // outline over the whole set and the last run sets the IDs.
                foreach (var box in uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => x.CustomObj is ScreenGridBindObj))
                {
                    ScreenGridBindObj boxCustomObj = box.CustomObj as ScreenGridBindObj;
                    if (sort == ESortType.SortByY)//从上到下
                    {
                        // The ordinal j runs across all flash rectangles together, not per board.
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj)
                        .OrderBy(x => x.Region.Y).ThenBy(x => x.Region.X);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj)
                           .OrderByDescending(x => x.Region.Y).ThenByDescending(x => x.Region.X);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    if (sort == ESortType.SortByN)//从左到右
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj!=null && x.CustomObj is ScanBoardGridBindObj).OrderBy(x => x.Region.X).ThenByDescending(x => x.Region.Y);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj).OrderByDescending(x => x.Region.X).ThenBy(x => x.Region.Y);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    if (sort == ESortType.SortByNumber)//按序列号排序
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj).OrderBy(x => ((ScanBoardGridBindObj)x.CustomObj).ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj).OrderByDescending(x => ((ScanBoardGridBindObj)x.CustomObj).ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex);
                        }
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.CustomObj as ScanBoardGridBindObj;
                            // Here the ID uses SBColIndex and flash index, unlike the by-box case,
                            // which uses the board address.
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, sb.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    if (sort == ESortType.SortByZLtoR)
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj).OrderBy(x => x.Region.Y).ThenByDescending(x => x.Region.X);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj).OrderByDescending(x => x.Region.Y).ThenBy(x => x.Region.X);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                    if (sort == ESortType.SortByNUtoD)
                    {
                        var boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj).OrderBy(x => x.Region.X).ThenBy(x => x.Region.Y);
                        if (!isASC)
                        {
                            boxGridInfo = uC_StatusRectangleLayout_Draw.GridDic.Values.Where(x => boxCustomObj != null && x.CustomObj is ScanBoardGridBindObj).OrderByDescending(x => x.Region.X).ThenByDescending(x => x.Region.Y);
                        }
                        int ix = 0;
                        foreach (var item in boxGridInfo)
                        {
                            ScanBoardGridBindObj sb = item.CustomObj as ScanBoardGridBindObj;
                            int j = ix++;
                            sb.ScanBoardAndMonitorInfo.MonitorData.ID = string.Format("{0}{1}-{2}", perString, sb.ScanBoardAndMonitorInfo.SBColIndex, j);
                            string s1 = sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg.Split(new string[] { "ID：" }, StringSplitOptions.None)[0];
                            sb.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = s1 + "ID：" + GetIdString(sb.ScanBoardAndMonitorInfo.MonitorData.ID);
                        }
                    }
                }
            }
            // One redraw after all IDs are set; this call is made on whatever thread called the
            // method.
            uC_StatusRectangleLayout_Draw.InvalidateDrawArea();
        }
    }
}
