/*
 * Shows per-category flash coefficient scan rows in four read-only grids, one per tab, and lets
 * the user filter two status columns from header popups. On Load the rows in SourceRows are split
 * by Category into _masters, each tab's filter sets are reset to every value, the filtered lists
 * are bound, and a snapshot copy is kept. Ticking the checkbox awaits
 * FlashCoefCorrectnessVerifyAsync, rebinds its returned rows and reveals the save-integrity
 * column. Unticking it restores the snapshot and hides that column again. SourceRows must be set
 * before the form loads, since Load reads it once for the split and the snapshot.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.FlashCoefScanner;

#endregion

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_FlashCoefScannerResult : Form, ILCTFunctionForm
    {
        #region 常量

        /// <summary>
        /// Index of the Presence column in the nine columns built by BuildGridColumns; the seven
        /// coordinate columns take indexes 0 to 6, and no Category column is rebuilt, so index 7 is
        /// Presence.
        /// </summary>
        private const int ColumnIndexPresence = 7;
        /// <summary>
        /// Index of the SaveIntegrity column, the last of the nine built columns and the only one
        /// that starts hidden.
        /// </summary>
        private const int ColumnIndexSaveIntegrity = 8;

        #endregion

        #region 成员变量

        /// <summary>
        /// Header texts in column order; entry 7 matches ColumnIndexPresence and entry 8 matches
        /// ColumnIndexSaveIntegrity, and UpdateLanguage overwrites entries in place by those same
        /// indexes.
        /// </summary>
        private string[] _headText = new string[] { "发送卡(S)", "网口(P)", "接收卡(#)", "FlashX坐标", "FlashY坐标", "Flash宽度", "Flash高度", "是否有系数", "系数保存正确" };

        //语言表
        private System.Collections.Hashtable _hsLangTable;

        /// <summary>
        /// Default display texts; UpdateLanguage replaces each one only when its key exists in the
        /// language table, so any missing key keeps the value written here.
        /// </summary>
        private string _formTitle = "Flash系数校验结果";
        private string _tabLuminance = "亮色度系数";
        private string _tabFullGray1 = "全灰阶1.0系数";
        private string _tabFullGray2 = "全灰阶2.0系数";
        private string _tabLowGray = "低灰系数";
        private string _filterAll = "全部";
        private string _okText = "确定";
        private string _presenceHas = "有";
        private string _presenceNone = "无";
        private string _presenceNotSupported = "不支持";
        private string _presenceCommunicationFault = "未获取到接收卡";
        private string _presenceTopologyFault = "Flash排布异常";
        private string _presenceFlashAbnormal = "Flash异常";
        private string _saveHardware = "Flash异常";
        private string _saveCorrectYes = "是";
        private string _saveCorrectNo = "否";
        private string _saveCorrectNotSupported = "不支持";
        private string _saveCorrectDash = "--";
        private string _saveCommunicationFault = "未获取到接收卡";
        private string _saveTopologyFault = "Flash排布异常";

        /// <summary>分类独立主表（Category == Tab 分类）。</summary>
        private readonly List<FlashCoefScannerRow>[] _masters = new List<FlashCoefScannerRow>[4];

        /// <summary>各分类上的本地筛选状态（客户端过滤）。</summary>
        private readonly HashSet<CoefPresence>[] _filterPresence = new HashSet<CoefPresence>[4];

        /// <summary>各分类上的本地筛选状态（客户端过滤）。</summary>
        private readonly HashSet<CoefSaveIntegrity>[] _filterSave = new HashSet<CoefSaveIntegrity>[4];

        /// <summary>分类 Tab 页缓存（用于按有效数据动态显示/隐藏）。</summary>
        private readonly TabPage[] _allTabPages = new TabPage[4];

        /// <summary>是否显示「系数保存正确」列（仅校验成功后为 true）。</summary>
        private bool _showCoefSaveIntegrityColumn;

        /// <summary>当前筛选浮层（点击表头打开的那一个）。</summary>
        private readonly ContextMenuStrip _filterMenu = new ContextMenuStrip();

        /// <summary>全局鼠标消息滤镜，用于实现近似拥有低层鼠标钩子的 <c>AutoClose=false</c> 浮层。</summary>
        private readonly FilterMenuClickMessageFilter _filterClickMessageFilter;

        /// <summary>是否已注册消息滤镜。</summary>
        private bool _filterMessageHooked;

        /// <summary>页面初始化时从 <see cref="SourceRows"/> 拷贝的快照，用于校验开关关闭时恢复。</summary>
        private List<FlashCoefScannerRow> _rowsSnapshot;

        #endregion

        #region 属性

        /// <summary>一次性源数据集合（契约1）；不受筛选影响，勾选切换会触发重新校验后回填结果。</summary>
        public IList<FlashCoefScannerRow> SourceRows { get; set; }

        /// <summary>
        /// 打开校验开关时调用的异步回调（契约1 开关语义）：返回校验后的行列表（Presence/SaveIntegrity 已被更新）。
        /// 关闭开关时使用页面本地缓存的原始行，不再调用本回调。
        /// </summary>
        public Func<Task<List<FlashCoefScannerRow>>> FlashCoefCorrectnessVerifyAsync { get; set; }

        /// <summary>是否显示「系数保存正确」列（仅在勾选校验复选框并校验成功后为 true）。</summary>
        public bool ShowCoefSaveIntegrityColumn
        {
            // Reads the backing field directly; the Load handler applies the column visibility
            // from this field even when the setter has never run.
            get => _showCoefSaveIntegrityColumn;
            set
            {
                // Skipping an unchanged value avoids reflowing and repainting all four grids for
                // nothing.
                if (_showCoefSaveIntegrityColumn == value)
                {
                    return;
                }

                _showCoefSaveIntegrityColumn = value;
                // Pushes the new flag into column 8 of every grid at once, so all four tabs always
                // agree on this column.
                ApplyCoefSaveIntegrityColumnVisibility();
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Instance field initializers have already created the arrays, so this loop only fills
        /// their slots; each tab starts with an empty master list and filters that allow every enum
        /// value.
        /// </summary>
        public Frm_FlashCoefScannerResult()
        {
            for (int index = 0; index < _masters.Length; index++)
            {
                _masters[index] = new List<FlashCoefScannerRow>();
                _filterPresence[index] = new HashSet<CoefPresence>(AllPresenceValues);
                _filterSave[index] = new HashSet<CoefSaveIntegrity>(AllSaveValues);
            }

            // InitializeComponent must run before InitializeGridsAndMenu, because that method uses
            // the designer-created grids and tab pages.
            InitializeComponent();
            // The filter object is created once and reused; it is added to and removed from the
            // application message loop each time the popup opens and closes.
            _filterClickMessageFilter = new FilterMenuClickMessageFilter(OnGlobalMouseDown);
            InitializeGridsAndMenu();
        }

        #endregion

        #region Form 事件

        /// <summary>
        /// Caches the four tab pages in category order so they can later be removed and reinserted,
        /// then rebuilds each grid's columns and wires its formatting and header-click handlers.
        /// </summary>
        private void InitializeGridsAndMenu()
        {
            _allTabPages[0] = tabPageLuminance;
            _allTabPages[1] = tabPageFullGray1;
            _allTabPages[2] = tabPageFullGray2;
            _allTabPages[3] = tabPageLowGray;
            foreach (var page in _allTabPages)
            {
                // Zero padding lets the grids docked below fill their pages completely.
                page.Padding = new Padding(0);
            }

            DataGridView[] grids = new[] { dataGridViewLuminance, dataGridViewFullGray1, dataGridViewFullGray2, dataGridViewLowGray };
            foreach (var dgv in grids)
            {
                // Docking to Fill overrides the designer's fixed location and size, so every grid
                // fills its tab page whatever the designer gave it.
                dgv.Dock = DockStyle.Fill;
                // Replaces the designer columns with the code-built set, so the column indexes
                // this class uses come from here, not from the designer.
                BuildGridColumns(dgv);
                ConfigureGridDisplay(dgv);
                // The same handlers serve all four grids; each one works out which tab it belongs
                // to from the sender.
                dgv.CellFormatting += DataGridView_CellFormatting;
                dgv.ColumnHeaderMouseClick += DataGridView_ColumnHeaderMouseClick;
            }

            // Closing the popup by any route goes through this handler, which removes the global
            // mouse filter.
            _filterMenu.Closed += FilterMenu_Closed;
        }

        /// <summary>
        /// 代码构建九列（SenderIndex / PortIndex / ScannerIndex / StartX / StartY / Width / Height / Presence / SaveIntegrity）。
        /// 仅清空 Grid 自身已有列，不会触碰父容器。
        /// </summary>
        private void BuildGridColumns(DataGridView dgv)
        {
            // Clearing first means a second call does not duplicate columns; AutoGenerateColumns
            // stays off so binding adds nothing extra.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            // Local helper for the seven plain numeric columns; equal FillWeight shares the spare
            // width evenly among them, while MinimumWidth keeps each one from shrinking below its
            // floor.
            void AddInt(string prop, int width, int minWidth)
            {
                var col = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = prop,
                    Name = prop,
                    ReadOnly = true,
                    Width = width,
                    MinimumWidth = minWidth,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    FillWeight = 1F,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };
                dgv.Columns.Add(col);
            }

            AddInt("SenderIndex", 68, 56);
            AddInt("PortIndex", 68, 56);
            AddInt("ScannerIndex", 68, 56);
            AddInt("StartX", 64, 54);
            AddInt("StartY", 64, 54);
            AddInt("Width", 64, 54);
            AddInt("Height", 64, 54);

            // Presence is bound to the enum value; DataGridView_CellFormatting turns it into
            // localized text when it is painted.
            var colPresence = new DataGridViewTextBoxColumn
            {
                DataPropertyName = nameof(FlashCoefScannerRow.Presence),
                Name = nameof(FlashCoefScannerRow.Presence),
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 1F,
                MinimumWidth = 80
            };
            dgv.Columns.Add(colPresence);

            // Starts hidden; only ApplyCoefSaveIntegrityColumnVisibility shows it, after a
            // successful verification.
            var colSaveIntegrity = new DataGridViewTextBoxColumn
            {
                DataPropertyName = nameof(FlashCoefScannerRow.SaveIntegrity),
                Name = nameof(FlashCoefScannerRow.SaveIntegrity),
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 1F,
                MinimumWidth = 80,
                Visible = false
            };
            dgv.Columns.Add(colSaveIntegrity);
        }

        private void ConfigureGridDisplay(DataGridView dgv)
        {
            // 关闭行自动高度计算（避免固定行高被动态挤大）
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            // 禁用列头与单元格自动换行，减少行高计算
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Centered header text also keeps the popup anchor, the header cell's bottom-left
            // corner, at a steady spot below each header.
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // 彻底禁用列头高度自适应，固定高度 24 像素
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Fixed header height makes cellRect.Bottom in ShowFilterMenu a stable 24 pixels below
            // the top of the grid.
            dgv.ColumnHeadersHeight = 24;

            // 列按比例铺满可见宽度
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // 各列居中显示（发送卡、网口、接收卡、X、Y、宽、高、是否有系数、系数保存正确）
            for (int col = 0; col < 7 && col < dgv.Columns.Count; col++)
            {
                // The bound on Columns.Count keeps this loop safe if fewer than seven columns
                // exist.
                dgv.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Guarded by the column count so a grid without the status columns is left untouched.
            if (dgv.Columns.Count > ColumnIndexPresence)
            {
                dgv.Columns[ColumnIndexPresence].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (dgv.Columns.Count > ColumnIndexSaveIntegrity)
            {
                dgv.Columns[ColumnIndexSaveIntegrity].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Order matters: headers are set first, BindSplitData fills the grids and may hide tabs,
        /// column visibility then applies the current flag, and the snapshot is cloned last from
        /// the rows that were just bound.
        /// </summary>
        private void Frm_FlashCoefScannerResult_Load(object sender, EventArgs e)
        {
            RefreshHeadersOnGrids();
            BindSplitData();
            ApplyCoefSaveIntegrityColumnVisibility();
            // Taking a copy rather than keeping the reference keeps the restore path from changing
            // when the verification result replaces SourceRows later.
            _rowsSnapshot = CloneRows(SourceRows);
        }

        #endregion

        #region 数据拆分 / 绑定

        /// <summary>
        /// Copies header texts by position, stopping at whichever is shorter, the grid's columns or
        /// _headText, and also sets the form title and the four tab captions.
        /// </summary>
        private void RefreshHeadersOnGrids()
        {
            foreach (var dgv in EnumerateGrids())
            {
                for (int col = 0; col < dgv.Columns.Count && col < _headText.Length; col++)
                {
                    dgv.Columns[col].HeaderText = _headText[col];
                }
            }

            Text = _formTitle;
            tabPageLuminance.Text = _tabLuminance;
            tabPageFullGray1.Text = _tabFullGray1;
            tabPageFullGray2.Text = _tabFullGray2;
            tabPageLowGray.Text = _tabLowGray;
        }

        /// <summary>
        /// Yields the grids in tab-index order 0 to 3, the same order as _masters and _allTabPages.
        /// </summary>
        private IEnumerable<DataGridView> EnumerateGrids()
        {
            yield return dataGridViewLuminance;
            yield return dataGridViewFullGray1;
            yield return dataGridViewFullGray2;
            yield return dataGridViewLowGray;
        }

        /// <summary>
        /// Rebuilds every per-category list from SourceRows and resets both filters on every tab to
        /// the full value set, so any header filter the user chose is discarded on each rebind.
        /// </summary>
        private void BindSplitData()
        {
            //来源按 Category 拆分到独立主表（Category == Tab 分类）
            var source = SourceRows ?? new List<FlashCoefScannerRow>();
            for (int index = 0; index < _masters.Length; index++)
            {
                // Clear and refill reuse the existing HashSet objects that FilteredList reads,
                // rather than putting new sets into the arrays.
                _masters[index].Clear();
                _filterPresence[index].Clear();
                foreach (var value in AllPresenceValues)
                {
                    _filterPresence[index].Add(value);
                }

                _filterSave[index].Clear();
                foreach (var value in AllSaveValues)
                {
                    _filterSave[index].Add(value);
                }
            }

            // Each row goes to exactly one tab by Category; rows whose category has no tab are
            // dropped and shown nowhere.
            foreach (var row in source)
            {
                // A null entry in SourceRows would throw here, since row.Category is read without
                // a null check.
                int target = CategoryToTabIndex(row.Category);
                if (target < 0)
                {
                    continue;
                }

                _masters[target].Add(row);
            }

            //绑定各分类筛选后的数据
            bsLuminance.DataSource = FilteredList(0);
            // Each BindingSource gets a fresh List, so any later filter change must reassign
            // DataSource rather than edit a bound list.
            bsFullGray1.DataSource = FilteredList(1);
            bsFullGray2.DataSource = FilteredList(2);
            bsLowGray.DataSource = FilteredList(3);
            // Tab visibility is judged on the unfiltered master lists, not on the filtered lists
            // just bound.
            ApplyCoefCategoryTabVisibility();
            ResetAllBindings();
        }

        /// <summary>
        /// 根据各分类是否应显示（见 <see cref="ShouldShowCategoryTab"/>）显示/隐藏 Tab 页。
        /// 仅控制外围 <see cref="TabControl.TabPages"/>；DataGridView 与列构造不受影响，再次有数据时可恢复显示。
        /// </summary>
        private void ApplyCoefCategoryTabVisibility()
        {
            // Works out visibility for all tabs first, because the insert positions below depend
            // on which earlier tabs are shown.
            var shouldShow = new bool[_masters.Length];
            for (int index = 0; index < _masters.Length; index++)
            {
                shouldShow[index] = ShouldShowCategoryTab(index);
            }
            //亮色度（tabIndex=0）为首个固定 Tab：始终可见
            shouldShow[0] = true;

            // Remembers the selection so that, if that page is removed, the first remaining tab
            // can be selected afterwards.
            TabPage selected = tabControlMain.SelectedTab;
            tabControlMain.SuspendLayout();
            try
            {
                // Pages are handled in index order, so when page i is reinserted every visible
                // page before it is already in place and the computed index is correct.
                for (int index = 0; index < _allTabPages.Length; index++)
                {
                    var page = _allTabPages[index];
                    bool contained = tabControlMain.TabPages.Contains(page);
                    if (!shouldShow[index])
                    {
                        if (contained)
                        {
                            tabControlMain.TabPages.Remove(page);
                        }

                        continue;
                    }

                    if (contained)
                    {
                        continue;
                    }

                    // For example, with shouldShow = [true, false, true, true] and index 3
                    // missing, tabs 0 and 2 come before it, so it is inserted at position 2.
                    int insertIndex = CalculateVisibleInsertIndex(shouldShow, index);
                    tabControlMain.TabPages.Insert(insertIndex, page);
                }
            }
            finally
            {
                tabControlMain.ResumeLayout();
            }

            // Also covers the case where nothing was selected before; TabPages.Count stays at
            // least 1 because tab 0 is forced visible.
            if (tabControlMain.TabPages.Count > 0 && (selected == null || !tabControlMain.TabPages.Contains(selected)))
            {
                tabControlMain.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Counts the visible tabs with a lower category index; that count is where the page
        /// belongs among the visible tabs.
        /// </summary>
        private static int CalculateVisibleInsertIndex(bool[] shouldShow, int currentIndex)
        {
            int insertIndex = 0;
            for (int index = 0; index < currentIndex; index++)
            {
                if (shouldShow[index])
                {
                    insertIndex++;
                }
            }

            return insertIndex;
        }

        /// <summary>
        /// 判断某个 Tab（Category 对应）是否应该显示：数据非空，且存在状态为默认值或「无」的行时显示。
        /// </summary>
        private bool ShouldShowCategoryTab(int tabIndex)
        {
            var master = _masters[tabIndex];
            // An empty category gets no tab, except tab 0, which the caller forces visible anyway.
            if (master == null || master.Count == 0)
            {
                return false;
            }

            // A tab is shown only when at least one non-null row has Presence equal to the enum's
            // default value or to None; a category whose rows all have other values stays hidden.
            if (master.Any(r => r != null && (r.Presence == default(CoefPresence) || r.Presence == CoefPresence.None)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Category-to-tab mapping used for splitting rows; the indexes must match _allTabPages,
        /// EnumerateGrids and GetTabIndexForGrid.
        /// </summary>
        private static int CategoryToTabIndex(CoefCategory c)
        {
            switch (c)
            {
                case CoefCategory.CommonCoef:
                    return 0;
                case CoefCategory.FullGray1:
                    return 1;
                case CoefCategory.FullGray2:
                    return 2;
                case CoefCategory.LowGray:
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Applies both filters to one tab's master list. An empty selection returns an empty list;
        /// a selection covering every enum value skips the Where clause; anything in between
        /// filters by membership.
        /// </summary>
        private List<FlashCoefScannerRow> FilteredList(int tabIndex)
        {
            IEnumerable<FlashCoefScannerRow> combined = _masters[tabIndex];
            HashSet<CoefPresence> selectedPresence = _filterPresence[tabIndex];
            if (selectedPresence.Count == 0)
            {
                return new List<FlashCoefScannerRow>();
            }

            // Example: selection {Has, None} has count 2, fewer than the 6 in AllPresenceValues,
            // so only rows with those two values remain. Sets written by the OK button hold only
            // values that occur in the data, so they usually take this branch.
            if (selectedPresence.Count < AllPresenceValues.Length)
            {
                combined = combined.Where(r => selectedPresence.Contains(r.Presence));
            }

            HashSet<CoefSaveIntegrity> selectedSave = _filterSave[tabIndex];
            if (selectedSave.Count == 0)
            {
                return new List<FlashCoefScannerRow>();
            }

            // The two Where clauses combine as AND: a row must pass both the presence and the
            // save-integrity selection.
            if (selectedSave.Count < AllSaveValues.Length)
            {
                combined = combined.Where(r => selectedSave.Contains(r.SaveIntegrity));
            }

            // ToList evaluates the lazy filters now, so later changes to the filter sets do not
            // reach the bound list until the next rebind.
            return combined.ToList();
        }

        /// <summary>
        /// ResetBindings(false) tells each grid its list may have changed entirely, not just in
        /// item values, so every row is redrawn.
        /// </summary>
        private void ResetAllBindings()
        {
            bsLuminance.ResetBindings(false);
            bsFullGray1.ResetBindings(false);
            bsFullGray2.ResetBindings(false);
            bsLowGray.ResetBindings(false);
        }

        /// <summary>
        /// 对当前节点应用用户当前选择的筛选内容（客户端过滤），刷新显示。
        /// </summary>
        private void ApplyTabFilter(int tabIndex)
        {
            // Only the given tab gets a new list; an index outside 0 to 3 changes nothing, but all
            // bindings are still reset.
            switch (tabIndex)
            {
                case 0:
                    bsLuminance.DataSource = FilteredList(0);
                    break;
                case 1:
                    bsFullGray1.DataSource = FilteredList(1);
                    break;
                case 2:
                    bsFullGray2.DataSource = FilteredList(2);
                    break;
                case 3:
                    bsLowGray.DataSource = FilteredList(3);
                    break;
            }

            ResetAllBindings();
        }

        /// <summary>
        /// Sets column 8's visibility on all four grids from the field and reflows each grid whose
        /// column count reaches that index.
        /// </summary>
        private void ApplyCoefSaveIntegrityColumnVisibility()
        {
            foreach (var dgv in EnumerateGrids())
            {
                if (dgv.Columns.Count > ColumnIndexSaveIntegrity)
                {
                    dgv.Columns[ColumnIndexSaveIntegrity].Visible = _showCoefSaveIntegrityColumn;
                    ReflowGridColumns(dgv);
                }
            }
        }

        /// <summary>
        /// 列头显隐后按可见列重新分配宽度（仅作用于传入的 grid）。
        /// </summary>
        private void ReflowGridColumns(DataGridView dgv)
        {
            // Nothing to reflow on a null grid or one with no columns.
            if (dgv == null || dgv.Columns.Count == 0)
            {
                return;
            }

            // Reapplying Fill makes the remaining visible columns share the width freed or taken
            // by column 8, and Refresh repaints at once.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.Refresh();
        }

        /// <summary>
        /// Replaces enum values in columns 7 and 8 with localized text at paint time, so a language
        /// change shows up on the next repaint without rebinding.
        /// </summary>
        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //列顺序：0-6 坐标列；7=Presence；8=SaveIntegrity
            if (e.RowIndex < 0 || e.Value == null || e.Value == DBNull.Value)
            {
                return;
            }

            // The pattern match also checks the value's type, so a column that does not hold a
            // CoefPresence value falls through without formatting.
            if (e.ColumnIndex == ColumnIndexPresence && e.Value is CoefPresence presence)
            {
                e.Value = FormatPresence(presence);
                // FormattingApplied tells the grid the string is final, so it does not try to
                // convert the value again.
                e.FormattingApplied = true;
                return;
            }

            if (e.ColumnIndex == ColumnIndexSaveIntegrity && e.Value is CoefSaveIntegrity save)
            {
                e.Value = FormatSaveIntegrity(save);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 枚举 → 显示文本。
        /// </summary>
        private string FormatPresence(CoefPresence p)
        {
            // Values that have no localized field show their enum name through ToString.
            switch (p)
            {
                case CoefPresence.Has:
                    return _presenceHas;
                case CoefPresence.None:
                    return _presenceNone;
                case CoefPresence.NotSupported:
                    return _presenceNotSupported;
                case CoefPresence.CommunicationFault:
                    return _presenceCommunicationFault;
                case CoefPresence.TopologyFault:
                    return _presenceTopologyFault;
                case CoefPresence.FlashAbnormal:
                    return _presenceFlashAbnormal;
                default:
                    return p.ToString();
            }
        }

        /// <summary>
        /// Maps each save-integrity value to its current localized field, with the enum name as the
        /// fallback.
        /// </summary>
        private string FormatSaveIntegrity(CoefSaveIntegrity s)
        {
            switch (s)
            {
                case CoefSaveIntegrity.HardwareFault:
                    return _saveHardware;
                case CoefSaveIntegrity.CorrectYes:
                    return _saveCorrectYes;
                case CoefSaveIntegrity.CorrectNo:
                    return _saveCorrectNo;
                case CoefSaveIntegrity.CorrectNotSupported:
                    return _saveCorrectNotSupported;
                case CoefSaveIntegrity.CorrectDash:
                    return _saveCorrectDash;
                case CoefSaveIntegrity.SaveCommunicationFault:
                    return _saveCommunicationFault;
                case CoefSaveIntegrity.SaveTopologyFault:
                    return _saveTopologyFault;
                default:
                    return s.ToString();
            }
        }

        #endregion

        #region 表头点击筛选（契约2 客户端过滤）

        /// <summary>
        /// Only a left click on a real column header does anything; other buttons and the
        /// row-header column are ignored.
        /// </summary>
        private void DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridView dgv = (DataGridView)sender;
            // The sender grid tells which tab's filter sets to read and write.
            int tabIndex = GetTabIndexForGrid(dgv);
            if (tabIndex < 0)
            {
                return;
            }

            //仅 7=是否有系数、8=系数保存正确 两列触发客户端筛选
            if (e.ColumnIndex == ColumnIndexPresence)
            {
                ShowFilterMenu(dgv, tabIndex, e.ColumnIndex, isPresence: true);
            }
            else if (e.ColumnIndex == ColumnIndexSaveIntegrity)
            {
                // While column 8 is hidden its header cannot normally be clicked; this check keeps
                // its filter closed in that state anyway.
                if (!_showCoefSaveIntegrityColumn)
                {
                    return;
                }

                ShowFilterMenu(dgv, tabIndex, e.ColumnIndex, isPresence: false);
            }
        }

        /// <summary>
        /// Matches by reference against the four designer grids; the indexes follow the same
        /// category order as _masters.
        /// </summary>
        private int GetTabIndexForGrid(DataGridView dgv)
        {
            if (ReferenceEquals(dgv, dataGridViewLuminance)) return 0;
            if (ReferenceEquals(dgv, dataGridViewFullGray1)) return 1;
            if (ReferenceEquals(dgv, dataGridViewFullGray2)) return 2;
            if (ReferenceEquals(dgv, dataGridViewLowGray)) return 3;
            return -1;
        }

        /// <summary>
        /// One shared popup serves every grid and column: any open instance is closed and emptied,
        /// rebuilt for the clicked column, shown under its header, and then the global mouse filter
        /// is hooked.
        /// </summary>
        private void ShowFilterMenu(DataGridView dgv, int tabIndex, int headerColumnIndex, bool isPresence)
        {
            if (_filterMenu.Visible)
            {
                // Closing fires FilterMenu_Closed, which unhooks the filter; the hook is added
                // again below, after Show.
                _filterMenu.Close();
            }

            _filterMenu.Items.Clear();

            if (isPresence)
            {
                BuildPresenceFilterMenu(tabIndex);
            }
            else
            {
                BuildSaveFilterMenu(tabIndex);
            }

            // Row index -1 selects the header cell; its bottom-left corner in grid coordinates
            // becomes the popup's anchor point.
            Rectangle cellRect = dgv.GetCellDisplayRectangle(headerColumnIndex, -1, true);
            _filterMenu.Show(dgv, new Point(cellRect.Left, cellRect.Bottom));
            HookFilterCloseOnGlobalMouse();
        }

        /// <summary>
        /// 近似低层鼠标钩子：全局注册鼠标消息滤镜，鼠标按下即关闭浮层。
        /// 因 <see cref="ContextMenuStrip.AutoClose"/> = false，点击浮层内复选框/按钮不会自动关闭菜单。
        /// </summary>
        private void HookFilterCloseOnGlobalMouse()
        {
            // The flag prevents registering the same filter twice, which would run
            // OnGlobalMouseDown twice for each click.
            if (_filterMessageHooked)
            {
                return;
            }

            Application.AddMessageFilter(_filterClickMessageFilter);
            _filterMessageHooked = true;
        }

        /// <summary>
        /// Only removes the filter when it was added, so calling this with no hook in place does
        /// nothing.
        /// </summary>
        private void UnhookFilterCloseOnGlobalMouse()
        {
            if (!_filterMessageHooked)
            {
                return;
            }

            Application.RemoveMessageFilter(_filterClickMessageFilter);
            _filterMessageHooked = false;
        }

        private void FilterMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            UnhookFilterCloseOnGlobalMouse();
        }

        /// <summary>
        /// 点击菜单区域外关闭浮层（避免因 AutoClose=false 留下残影）。
        /// 以光标屏幕位置对浮层边界做命中测试，浮层内的点击不关闭。
        /// </summary>
        private void OnGlobalMouseDown()
        {
            // The filter can still see clicks after the popup hides but before Closed has run;
            // this guard ignores them.
            if (!_filterMenu.Visible)
            {
                return;
            }

            // Cursor.Position is in screen coordinates, as are the bounds of the top-level popup,
            // so clicks on the popup's own items leave it open.
            if (_filterMenu.Bounds.Contains(Cursor.Position))
            {
                return;
            }

            _filterMenu.Close();
        }

        /// <summary>
        /// 「是否有系数」筛选浮层：首项「全部」主复选框控制全部清空/全部勾选；
        /// 点击「确定」按各选项勾选状态写回筛选集合并刷新展示。
        /// </summary>
        private void BuildPresenceFilterMenu(int tabIndex)
        {
            // With AutoClose off, clicking a check item does not close the popup; the global mouse
            // filter and the OK item close it instead.
            _filterMenu.AutoClose = false;
            // Only values that occur in this tab's rows get menu items, so the popup never lists a
            // status with no rows.
            List<CoefPresence> availableValues = GetAvailablePresenceValues(tabIndex);
            // The draft starts as a copy of the live filter set, so toggling items changes nothing
            // until OK is clicked.
            HashSet<CoefPresence> draft = new HashSet<CoefPresence>(_filterPresence[tabIndex]);

            // "All" starts checked only when every offered value is selected; with no values
            // offered it starts unchecked.
            ToolStripMenuItem itemAll = new ToolStripMenuItem(_filterAll)
            {
                CheckOnClick = true,
                Checked = availableValues.Count > 0 && availableValues.All(v => draft.Contains(v))
            };

            Dictionary<CoefPresence, ToolStripMenuItem> valueItems = new Dictionary<CoefPresence, ToolStripMenuItem>();
            foreach (var value in availableValues)
            {
                valueItems[value] = CreatePresenceCheckItem(GetPresenceText(value), value, draft);
            }

            // “全部”主复选框：勾选→全部勾选；取消勾选→全部取消。避免 Checked 赋值与 CheckedChanged 事件互相回环。
            bool suppress = false;
            // Setting each item's Checked fires that item's draft handler and syncAll; syncAll
            // returns early because suppress is true, so "All" is not recomputed in the middle of
            // the loop.
            itemAll.CheckedChanged += (s, e) =>
            {
                if (suppress)
                {
                    return;
                }

                suppress = true;
                foreach (var item in valueItems.Values)
                {
                    item.Checked = itemAll.Checked;
                }

                suppress = false;
            };

            // 任意选项改变时：当所有选项都勾选时把「全部」也勾上，否则取消（用户可反向）。
            EventHandler syncAll = (s, e) =>
            {
                if (suppress)
                {
                    return;
                }

                suppress = true;
                // Example: three items all checked and one is then unchecked, so "All" becomes
                // false; suppress stops itemAll's handler from clearing the other two items.
                itemAll.Checked = valueItems.Count > 0 && valueItems.Values.All(item => item.Checked);
                suppress = false;
            };
            foreach (var item in valueItems.Values)
            {
                item.CheckedChanged += syncAll;
            }

            _filterMenu.Items.Add(itemAll);
            foreach (var value in availableValues)
            {
                _filterMenu.Items.Add(valueItems[value]);
            }

            _filterMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem buttonExecute = new ToolStripMenuItem(_okText);
            // OK replaces the tab's filter set with the values whose items are checked, then
            // refilters only that tab and closes the popup.
            buttonExecute.Click += (s, e) =>
            {
                // The set is rebuilt from the item check states rather than copied from the draft;
                // only values offered in this popup can be kept.
                _filterPresence[tabIndex].Clear();
                foreach (var value in availableValues)
                {
                    if (valueItems.TryGetValue(value, out ToolStripMenuItem item) && item.Checked)
                    {
                        _filterPresence[tabIndex].Add(value);
                    }
                }

                ApplyTabFilter(tabIndex);
                _filterMenu.Close();
            };
            _filterMenu.Items.Add(buttonExecute);
        }

        /// <summary>
        /// Result follows the order of AllPresenceValues; a value present in the rows but absent
        /// from that array gets no menu item.
        /// </summary>
        private List<CoefPresence> GetAvailablePresenceValues(int tabIndex)
        {
            IEnumerable<FlashCoefScannerRow> rows = _masters[tabIndex].Where(r => r != null);
            HashSet<CoefPresence> dataValues = new HashSet<CoefPresence>(rows.Select(r => r.Presence));
            return AllPresenceValues.Where(dataValues.Contains).ToList();
        }

        /// <summary>
        /// Same text mapping as FormatPresence, used for the popup item labels.
        /// </summary>
        private string GetPresenceText(CoefPresence value)
        {
            switch (value)
            {
                case CoefPresence.Has:
                    return _presenceHas;
                case CoefPresence.None:
                    return _presenceNone;
                case CoefPresence.NotSupported:
                    return _presenceNotSupported;
                case CoefPresence.CommunicationFault:
                    return _presenceCommunicationFault;
                case CoefPresence.TopologyFault:
                    return _presenceTopologyFault;
                case CoefPresence.FlashAbnormal:
                    return _presenceFlashAbnormal;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Each item adds its value to the shared draft or removes it whenever its check state
        /// changes, whether the user or the "All" item changed it.
        /// </summary>
        private static ToolStripMenuItem CreatePresenceCheckItem(string text, CoefPresence value, HashSet<CoefPresence> draft)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text)
            {
                CheckOnClick = true,
                Checked = draft.Contains(value)
            };
            item.CheckedChanged += (s, e) =>
            {
                if (item.Checked)
                {
                    draft.Add(value);
                }
                else
                {
                    draft.Remove(value);
                }
            };
            return item;
        }

        /// <summary>
        /// 「系数保存正确」筛选浮层：同「是否有系数」的全部 / 确定逻辑。
        /// </summary>
        private void BuildSaveFilterMenu(int tabIndex)
        {
            // Builds the same popup layout for column 8: an "All" item, one item per value found
            // in the tab's rows, a separator and an OK item that writes _filterSave.
            _filterMenu.AutoClose = false;
            List<CoefSaveIntegrity> availableValues = GetAvailableSaveValues(tabIndex);
            HashSet<CoefSaveIntegrity> draft = new HashSet<CoefSaveIntegrity>(_filterSave[tabIndex]);

            ToolStripMenuItem itemAll = new ToolStripMenuItem(_filterAll)
            {
                CheckOnClick = true,
                Checked = availableValues.Count > 0 && availableValues.All(v => draft.Contains(v))
            };

            Dictionary<CoefSaveIntegrity, ToolStripMenuItem> valueItems = new Dictionary<CoefSaveIntegrity, ToolStripMenuItem>();
            foreach (var value in availableValues)
            {
                valueItems[value] = CreateSaveCheckItem(GetSaveText(value), value, draft);
            }

            // A flag shared by both handlers below keeps the "All" item and the value items from
            // retriggering each other.
            bool suppress = false;
            itemAll.CheckedChanged += (s, e) =>
            {
                if (suppress)
                {
                    return;
                }

                suppress = true;
                foreach (var item in valueItems.Values)
                {
                    item.Checked = itemAll.Checked;
                }

                suppress = false;
            };

            EventHandler syncAll = (s, e) =>
            {
                if (suppress)
                {
                    return;
                }

                suppress = true;
                itemAll.Checked = valueItems.Count > 0 && valueItems.Values.All(item => item.Checked);
                suppress = false;
            };
            foreach (var item in valueItems.Values)
            {
                item.CheckedChanged += syncAll;
            }

            _filterMenu.Items.Add(itemAll);
            foreach (var value in availableValues)
            {
                _filterMenu.Items.Add(valueItems[value]);
            }

            _filterMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem buttonExecute = new ToolStripMenuItem(_okText);
            // Writes only the checked available values into _filterSave for this tab, refilters
            // that tab and closes the popup.
            buttonExecute.Click += (s, e) =>
            {
                _filterSave[tabIndex].Clear();
                foreach (var value in availableValues)
                {
                    if (valueItems.TryGetValue(value, out ToolStripMenuItem item) && item.Checked)
                    {
                        _filterSave[tabIndex].Add(value);
                    }
                }

                ApplyTabFilter(tabIndex);
                _filterMenu.Close();
            };
            _filterMenu.Items.Add(buttonExecute);
        }

        /// <summary>
        /// Lists the save-integrity values that occur in this tab's non-null rows, in AllSaveValues
        /// order.
        /// </summary>
        private List<CoefSaveIntegrity> GetAvailableSaveValues(int tabIndex)
        {
            IEnumerable<FlashCoefScannerRow> rows = _masters[tabIndex].Where(r => r != null);
            HashSet<CoefSaveIntegrity> dataValues = new HashSet<CoefSaveIntegrity>(rows.Select(r => r.SaveIntegrity));
            return AllSaveValues.Where(dataValues.Contains).ToList();
        }

        /// <summary>
        /// Keeps the draft set in step with the item's check state, in the same way as
        /// CreatePresenceCheckItem.
        /// </summary>
        private static ToolStripMenuItem CreateSaveCheckItem(string text, CoefSaveIntegrity value, HashSet<CoefSaveIntegrity> draft)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text)
            {
                CheckOnClick = true,
                Checked = draft.Contains(value)
            };
            item.CheckedChanged += (s, e) =>
            {
                if (item.Checked)
                {
                    draft.Add(value);
                }
                else
                {
                    draft.Remove(value);
                }
            };
            return item;
        }

        /// <summary>
        /// Label text for popup items; each case returns the same field as FormatSaveIntegrity.
        /// </summary>
        private string GetSaveText(CoefSaveIntegrity value)
        {
            switch (value)
            {
                case CoefSaveIntegrity.HardwareFault:
                    return _saveHardware;
                case CoefSaveIntegrity.CorrectYes:
                    return _saveCorrectYes;
                case CoefSaveIntegrity.CorrectNo:
                    return _saveCorrectNo;
                case CoefSaveIntegrity.CorrectNotSupported:
                    return _saveCorrectNotSupported;
                case CoefSaveIntegrity.CorrectDash:
                    return _saveCorrectDash;
                case CoefSaveIntegrity.SaveCommunicationFault:
                    return _saveCommunicationFault;
                case CoefSaveIntegrity.SaveTopologyFault:
                    return _saveTopologyFault;
                default:
                    return value.ToString();
            }
        }

        #endregion

        #region UI更新

        /// <summary>
        /// Applies the given font through FontAdjuster and always reports success.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        /// <summary>
        /// Loads the language table, overwrites each text field whose key is present, then
        /// reapplies headers and captions and repaints; popup labels pick up the new text the next
        /// time a popup is built.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // The table is read into _hsLangTable, and every lookup below reads from it.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, proxyLangName, out _hsLangTable);

            if (CustomTransform.GetLanguageString("Frm_FlashCoefScannerResult", _hsLangTable, out string translated))
            {
                _formTitle = translated;
            }

            if (CustomTransform.GetLanguageString("TabLuminance", _hsLangTable, out translated))
            {
                _tabLuminance = translated;
            }

            if (CustomTransform.GetLanguageString("TabFullGray1", _hsLangTable, out translated))
            {
                _tabFullGray1 = translated;
            }

            if (CustomTransform.GetLanguageString("TabFullGray2", _hsLangTable, out translated))
            {
                _tabFullGray2 = translated;
            }

            if (CustomTransform.GetLanguageString("TabLowGray", _hsLangTable, out translated))
            {
                _tabLowGray = translated;
            }

            if (CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out translated))
            {
                _headText[0] = translated;
            }

            if (CustomTransform.GetLanguageString("PortIndex", _hsLangTable, out translated))
            {
                _headText[1] = translated;
            }

            if (CustomTransform.GetLanguageString("ScannerIndex", _hsLangTable, out translated))
            {
                _headText[2] = translated;
            }

            if (CustomTransform.GetLanguageString("StartX", _hsLangTable, out translated))
            {
                _headText[3] = translated;
            }

            if (CustomTransform.GetLanguageString("StartY", _hsLangTable, out translated))
            {
                _headText[4] = translated;
            }

            if (CustomTransform.GetLanguageString("Width", _hsLangTable, out translated))
            {
                _headText[5] = translated;
            }

            if (CustomTransform.GetLanguageString("Height", _hsLangTable, out translated))
            {
                _headText[6] = translated;
            }

            if (CustomTransform.GetLanguageString("CoefPresenceHeader", _hsLangTable, out translated))
            {
                // Header keys write into _headText by the column index constants, so they stay
                // aligned with the built columns.
                _headText[ColumnIndexPresence] = translated;
            }

            if (CustomTransform.GetLanguageString("CoefSaveIntegrityHeader", _hsLangTable, out translated))
            {
                _headText[ColumnIndexSaveIntegrity] = translated;
            }

            if (CustomTransform.GetLanguageString("FilterAll", _hsLangTable, out translated))
            {
                _filterAll = translated;
            }

            if (CustomTransform.GetLanguageString("PresenceHas", _hsLangTable, out translated))
            {
                _presenceHas = translated;
            }

            if (CustomTransform.GetLanguageString("PresenceNone", _hsLangTable, out translated))
            {
                _presenceNone = translated;
            }

            if (CustomTransform.GetLanguageString("PresenceFlashAbnormal", _hsLangTable, out translated))
            {
                _presenceFlashAbnormal = translated;
            }

            if (CustomTransform.GetLanguageString("PresenceNotSupported", _hsLangTable, out translated))
            {
                _presenceNotSupported = translated;
            }

            if (CustomTransform.GetLanguageString("PresenceCommunicationFault", _hsLangTable, out translated))
            {
                _presenceCommunicationFault = translated;
            }

            if (CustomTransform.GetLanguageString("PresenceTopologyFault", _hsLangTable, out translated))
            {
                _presenceTopologyFault = translated;
            }

            if (CustomTransform.GetLanguageString("SaveHardwareFault", _hsLangTable, out translated))
            {
                _saveHardware = translated;
            }

            if (CustomTransform.GetLanguageString("SaveCorrectYes", _hsLangTable, out translated))
            {
                _saveCorrectYes = translated;
            }

            if (CustomTransform.GetLanguageString("SaveCorrectNo", _hsLangTable, out translated))
            {
                _saveCorrectNo = translated;
            }

            if (CustomTransform.GetLanguageString("SaveCorrectNotSupported", _hsLangTable, out translated))
            {
                _saveCorrectNotSupported = translated;
            }

            if (CustomTransform.GetLanguageString("SaveCorrectDash", _hsLangTable, out translated))
            {
                _saveCorrectDash = translated;
            }

            if (CustomTransform.GetLanguageString("SaveCommunicationFault", _hsLangTable, out translated))
            {
                _saveCommunicationFault = translated;
            }

            if (CustomTransform.GetLanguageString("SaveTopologyFault", _hsLangTable, out translated))
            {
                _saveTopologyFault = translated;
            }

            if (CustomTransform.GetLanguageString("Button_OK", _hsLangTable, out translated))
            {
                _okText = translated;
            }

            // Repainting each grid runs CellFormatting again, so status cells show the newly
            // loaded texts.
            RefreshHeadersOnGrids();
            foreach (var dgv in EnumerateGrids())
            {
                dgv.Refresh();
            }

            return true;
        }

        #endregion

        #region 校验开关（契约1 开关语义）

        private void checkBox_CheckCoefOk_CheckedChanged(object sender, EventArgs e)
        {
            // Takes the snapshot here if this event fires before Load has done so.
            if (_rowsSnapshot == null)
            {
                _rowsSnapshot = CloneRows(SourceRows);
            }

            if (checkBox_CheckCoefOk.Checked)
            {
                // 打开校验开关：调用页面 Form 回调做完整 Flash 系数校验，校验成功后展示「系数保存正确」列。
                RunCoefCorrectnessVerifyAsync();
            }
            else
            {
                // 关闭开关：重置筛选后全量恢复页面本地缓存的原始行，并隐藏「系数保存正确」列。
                ShowCoefSaveIntegrityColumn = false;
                // Rebinds from a fresh copy of the snapshot, so the snapshot itself is never bound
                // and stays ready for the next restore.
                SourceRows = CloneRows(_rowsSnapshot);
                // BindSplitData also resets every tab's filters to all values.
                BindSplitData();
            }
        }

        private void RunCoefCorrectnessVerifyAsync()
        {
            // With no callback set, the checkbox stays checked and enabled and the save-integrity
            // column stays hidden.
            if (FlashCoefCorrectnessVerifyAsync == null)
            {
                return;
            }

            // Disabling the checkbox stops the user from toggling again until the continuation
            // below re-enables it.
            checkBox_CheckCoefOk.Enabled = false;
            // FromCurrentSynchronizationContext runs the continuation on the UI thread, so it may
            // touch the controls directly.
            FlashCoefCorrectnessVerifyAsync()
                .ContinueWith(
                    ApplyCoefCorrectnessResultWhenComplete,
                    System.Threading.CancellationToken.None,
                    TaskContinuationOptions.None,
                    TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ApplyCoefCorrectnessResultWhenComplete(Task<List<FlashCoefScannerRow>> task)
        {
            try
            {
                // On fault or cancel the error is observed and the box is unchecked, which restores
                // the original rows and hides the column. The finally block still re-enables the
                // checkbox.
                if (task.IsFaulted || task.IsCanceled)
                {
                    _ = task.Exception;
                    checkBox_CheckCoefOk.Checked = false;
                    return;
                }

                // A null result binds an empty list, so every tab except the always-visible first
                // one gets hidden.
                SourceRows = task.Result ?? new List<FlashCoefScannerRow>();
                BindSplitData();
                // The column is shown only after the new rows are bound, so it never appears over
                // the old data.
                ShowCoefSaveIntegrityColumn = true;
            }
            finally
            {
                // Runs on the success, fault and cancel paths alike.
                checkBox_CheckCoefOk.Enabled = true;
            }
        }

        /// <summary>
        /// 最小克隆：显式拷贝字段枚举结果（契约1 明确「显式拷贝字段枚举结果」）。
        /// </summary>
        private static List<FlashCoefScannerRow> CloneRows(IEnumerable<FlashCoefScannerRow> src)
        {
            // Always returns a new list; a null source yields an empty list and null entries are
            // skipped.
            List<FlashCoefScannerRow> list = new List<FlashCoefScannerRow>();
            if (src == null)
            {
                return list;
            }

            foreach (var r in src)
            {
                if (r == null)
                {
                    continue;
                }

                // New row objects are created, so changes made later to the source rows cannot
                // alter the copy.
                list.Add(new FlashCoefScannerRow
                {
                    SenderIndex = r.SenderIndex,
                    PortIndex = r.PortIndex,
                    ScannerIndex = r.ScannerIndex,
                    StartX = r.StartX,
                    StartY = r.StartY,
                    Width = r.Width,
                    Height = r.Height,
                    Category = r.Category,
                    Presence = r.Presence,
                    SaveIntegrity = r.SaveIntegrity
                });
            }

            return list;
        }

        #endregion

        #region 私有 helper（参数名 / 变量名均 ≥2 字符）

        // 枚举全部候选值，GetAvailable* 以此为基底过滤数据中实际出现的值。
        private static readonly CoefPresence[] AllPresenceValues = new[]
        {
            CoefPresence.Has,
            CoefPresence.None,
            CoefPresence.NotSupported,
            CoefPresence.CommunicationFault,
            CoefPresence.TopologyFault,
            CoefPresence.FlashAbnormal
        };

        // 枚举全部候选值。
        private static readonly CoefSaveIntegrity[] AllSaveValues = new[]
        {
            CoefSaveIntegrity.HardwareFault,
            CoefSaveIntegrity.CorrectYes,
            CoefSaveIntegrity.CorrectNo,
            CoefSaveIntegrity.CorrectNotSupported,
            CoefSaveIntegrity.CorrectDash,
            CoefSaveIntegrity.SaveCommunicationFault,
            CoefSaveIntegrity.SaveTopologyFault
        };

        /// <summary>
        /// 近似低层鼠标钩子的消息滤镜：菜单打开期间监听鼠标按下消息并回调浮层关闭逻辑（不拦截消息）。
        /// </summary>
        private sealed class FilterMenuClickMessageFilter : IMessageFilter
        {
            /// <summary>
            /// Callback run on every mouse-button-down message the filter sees; here it is
            /// OnGlobalMouseDown.
            /// </summary>
            private readonly Action _onMouseDown;

            public FilterMenuClickMessageFilter(Action onMouseDown)
            {
                _onMouseDown = onMouseDown;
            }

            /// <summary>
            /// Watches left, right and middle button-down messages in both client and non-client
            /// areas and calls back for each one; returning false always lets the message through
            /// to its target.
            /// </summary>
            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                const int WM_LBUTTONDOWN = 0x0201;
                const int WM_RBUTTONDOWN = 0x0204;
                const int WM_MBUTTONDOWN = 0x0207;
                const int WM_NCLBUTTONDOWN = 0x00A1;
                const int WM_NCRBUTTONDOWN = 0x00A4;
                const int WM_NCMBUTTONDOWN = 0x00A7;
                if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_MBUTTONDOWN &&
                    m.Msg != WM_NCLBUTTONDOWN && m.Msg != WM_NCRBUTTONDOWN && m.Msg != WM_NCMBUTTONDOWN)
                {
                    return false;
                }

                _onMouseDown();
                return false;
            }
        }

        #endregion
    }
}
