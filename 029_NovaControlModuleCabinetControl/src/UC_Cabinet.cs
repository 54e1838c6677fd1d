/*
 * Shows the cabinets stored in a ModuleCabinetDataBase in a grid and shows the properties of the
 * first selected one in the right-hand panel. RefreshCabinetInfo rebuilds _cabinetSource, which is
 * bound to the grid, either from every regular and irregular cabinet or from a filtered search
 * built from the left-hand controls. It then selects a row and calls DisplaySelectCabinetInfo,
 * which shows either the regular-cabinet view or the grid view for irregular cabinets. The
 * database must be set through ModuleCabinetDataBase before anything is listed, and the Load
 * handler must build the grid columns before rows can appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using Nova.Control.Grid;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.UI.IrregularModule;
using Nova.Control.DoubleBufferControl;

namespace Nova.Control.ModuleCabinetControl
{
    public partial class UC_Cabinet : UserControl
    {
        #region attributes
        /// <summary>
        /// Used for its ModCascadeStr list, which fills the cascade combo box, and refreshed or
        /// replaced by the UpdateLanguage overloads.
        /// </summary>
        private CabinetInfo _cabinetInfo = new CabinetInfo();

        /// <summary>
        /// Holds one CabinetInfo per grid row and becomes the grid's DataSource in
        /// InitiDataGridView. Row indexes from SelectedRows are used directly as indexes into this
        /// list.
        /// </summary>
        private BindingSource _cabinetSource = new BindingSource();

        /// <summary>
        /// Cached result of SelectCabinetCount. It keeps its last value when SelectedRows is null.
        /// </summary>
        private int _selectCabinetCount = 0;

        /// <summary>
        /// 控件支持多选属性
        /// </summary>
        private bool _bSupportMoreSelect = true;

        /// <summary>
        /// 表格中显示的是否为规则箱体
        /// </summary>
        private bool _bRegularCabinet = true;

        /// <summary>
        /// 语言资源文件名
        /// </summary>
        private string _lanFileName = "";

        /// <summary>
        /// 语言代理名
        /// </summary>
        private string _proxyLanName = "";

        /// <summary>
        /// Lower-case key to text table filled by MultiLanguageUtils.ReadLanguageResource. It stays
        /// null until an UpdateLanguage overload runs, and GetLanguageInfo then returns "" for
        /// every key.
        /// </summary>
        private Hashtable _infoTable;
        #endregion

        #region property
        /// <summary>
        /// 数据库文件连接
        /// </summary>
        public ModuleCabinetDataBase ModuleCabinetDataBase
        {
            get
            {
                // AddCabinet, RemoveSelectCabinet and RefreshCabinetInfo do nothing and return
                // early while this is null, so set it before they are used.
                return _moduleCabinetDataBase;
            }
            set
            {
                _moduleCabinetDataBase = value;
            }
        }

        /// <summary>
        /// 获取是否支持多选属性
        /// </summary>
        [Category("UC_Cabinet的专有属性"), Description("是否支持多选"), DefaultValue("true")]
        public bool IsSupportMoreSelect
        {
            get
            {
                // The grid's MultiSelect is the real state, so the field is resynced from it on
                // every read.
                _bSupportMoreSelect = this.DataGridView_Cabinet.MultiSelect;
                return _bSupportMoreSelect ;
            }
            set
            {
                _bSupportMoreSelect = value;
                // Writes through to the grid, so the grid either allows or blocks selecting
                // several rows.
                this.DataGridView_Cabinet.MultiSelect = value;
            }
        }

        /// <summary>
        /// 选中箱体数
        /// </summary>
        public int SelectCabinetCount
        {
            get
            {
                // Read live from the grid on each call, so the value matches the current
                // selection.
                if (DataGridView_Cabinet.SelectedRows != null)
                {
                    _selectCabinetCount = DataGridView_Cabinet.SelectedRows.Count;
                }
                return _selectCabinetCount;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// construcotr
        /// </summary>
        public UC_Cabinet()
        {
            // Must run first, because Panel, the parent of both info views, is created here.
            InitializeComponent();

            // The irregular-cabinet grid view comes from Global and is not docked.
            // UC_Cabinet_SizeChanged sizes and centres it by hand.
            _irRegularCabinetInfo = Global.GetIrRegularCabinetConstruction();

            _regularCabinetInfo.Parent = Panel;
            _regularCabinetInfo.Dock = DockStyle.Fill;
            // Both views stay hidden until DisplaySelectCabinetInfo finds a selected cabinet.
            _regularCabinetInfo.Hide();

            _irRegularCabinetInfo.Parent = Panel;
            _irRegularCabinetInfo.Hide();
        }
        #endregion

        #region method
        /// <summary>
        /// 添加箱体
        /// </summary>
        /// <param name="cabinetProp"></param>
        /// <returns></returns>
        public bool AddCabinet(ICabinetProperty cabinetProp)
        {
            if (null == this._moduleCabinetDataBase)
            {
                return false;
            }

            // Only the database is updated. The grid shows the new cabinet only after
            // RefreshCabinetInfo runs.
            if (!this._moduleCabinetDataBase.AddCabinet(cabinetProp))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 移除选中的箱体
        /// </summary>
        public bool RemoveSelectCabinet()
        {
            if (null == this._moduleCabinetDataBase)
            {
                return false;
            }

            // Each selected row is first removed from the database. Only rows whose database
            // removal succeeded are then removed from the list.
            if (DataGridView_Cabinet.SelectedRows != null &&
                DataGridView_Cabinet.SelectedRows.Count > 0)
            {
                List<int> sortTable = new List<int>();
                for (int i = 0; i < DataGridView_Cabinet.SelectedRows.Count; ++i)
                {
                    CabinetInfo tempInfo = (CabinetInfo)_cabinetSource[DataGridView_Cabinet.SelectedRows[i].Index];

                    int cabinetIndex = 0;
                    // A row whose ID is not an integer is logged, skipped and left in the grid.
                    if (!Int32.TryParse(tempInfo.ID, out cabinetIndex))
                    {
                        SystemLogCtrl.Debug("箱体ID转换失败" + "该箱体不能被移除 " + i.ToString());
                        continue;
                    }

                    // When the database refuses the removal, the row stays in the list so the grid
                    // still matches the stored data.
                    if (!this._moduleCabinetDataBase.RemoveCabinetByID(tempInfo.CabinetPro.CabinetType, cabinetIndex))
                    {
                        SystemLogCtrl.Debug("箱体数据表中该箱体移除失败，列表中该箱体也不能删除 " + i.ToString());
                        continue;
                    }

                    sortTable.Add(DataGridView_Cabinet.SelectedRows[i].Index);
                }
                // Sorting and then removing from the highest index down keeps the indexes still to
                // be used valid. For example, with rows 1 and 3 selected, row 3 goes first, so row
                // 1 is still at index 1.
                sortTable.Sort();
                // Reset so that the next cell click always redisplays, even on the row that was
                // current before.
                _currentRowIndex = -1;
                for (int i = sortTable.Count - 1; i >= 0; --i)
                {
                    _cabinetSource.RemoveAt(sortTable[i]);
                }

                // After a removal the selection may be empty, so the first row is reselected to
                // keep the info panel filled.
                if (_cabinetSource.Count > 0)
                {
                    if (DataGridView_Cabinet.SelectedRows.Count == 0)
                    {
                        DataGridView_Cabinet.Rows[0].Selected = true;
                    }

                    DisplaySelectCabinetInfo();
                }
                else
                {
                    _cabinetSource.Clear();
                    _regularCabinetInfo.Hide();
                    _irRegularCabinetInfo.Hide();
                }
            }
            // Also returned when nothing was selected or when some rows could not be removed.
            // False means only that no database is set.
            return true;
        }

        /// <summary>
        /// 刷新箱体信息
        /// </summary>
        public void RefreshCabinetInfo()
        {
            if (null == this._moduleCabinetDataBase)
            {
                return;
            }

            // 清空箱体表格数据
            _cabinetSource.Clear();
            // Reset for the same reason as in RemoveSelectCabinet: the next click on any row
            // redisplays it.
            _currentRowIndex = -1;

            // 获得筛选条件
            ModuleCabinetDataBase.CabinetTableSearch searchCondition = new ModuleCabinetDataBase.CabinetTableSearch();
            // True means a filtered search. False (the "show all cabinets" button is checked)
            // lists every cabinet without a filter.
            if (GetSearchCodition(ref searchCondition))
            {
                // 筛选搜索
                List<ICabinetProperty> cabinetList;
                List<Int32> signalCabinetID;
                // cabinetList and signalCabinetID are read in step, so entry i of each must
                // describe the same cabinet.
                if (this._moduleCabinetDataBase.SearchCabinet(searchCondition, out cabinetList, out signalCabinetID))
                {
                    for (int i = 0; i < cabinetList.Count; ++i)
                    {
                        #region 展示规则箱体
                        // The search result may contain both kinds of cabinet. Only the kind
                        // picked with the regular/irregular radio buttons is added.
                        if (_bRegularCabinet)
                        {
                            if (cabinetList[i].CabinetType == CabinetType.Regular)
                            {
                                CabinetInfo cabinetInfo = new CabinetInfo(signalCabinetID[i], cabinetList[i], _proxyLanName);
                                _cabinetSource.Add(cabinetInfo);
                            }
                        }
                        #endregion
                        #region 展示不规则箱体
                        else
                        {
                            if (cabinetList[i].CabinetType == CabinetType.IrRegular)
                            {
                                CabinetInfo cabinetInfo = new CabinetInfo(signalCabinetID[i], cabinetList[i], _proxyLanName);
                                _cabinetSource.Add(cabinetInfo);
                            }
                        }
                        #endregion
                    }
                }
            }
            else
            {
                // Show-all mode lists every regular cabinet first, then every irregular one. An
                // entry that GetCabinet cannot read is left out.
                int cabinetCount = 0;
                if (this._moduleCabinetDataBase.GetCabinetCount(CabinetType.Regular, out cabinetCount))
                {
                    for (int i = 0; i < cabinetCount; ++i)
                    {
                        ICabinetProperty tempPro = new RegularCabinetProperty();
                        int signalID;
                        // The RegularCabinetProperty created above is replaced by the out
                        // argument.
                        if (this._moduleCabinetDataBase.GetCabinet(CabinetType.Regular, i, out tempPro, out signalID))
                        {
                            CabinetInfo cabinetInfo = new CabinetInfo(signalID, tempPro, _proxyLanName);
                            _cabinetSource.Add(cabinetInfo);
                        }
                    }
                }

                int cabinetIrCount = 0;
                if (this._moduleCabinetDataBase.GetCabinetCount(CabinetType.IrRegular, out cabinetIrCount))
                {
                    for (int i = 0; i < cabinetIrCount; ++i)
                    {
                        ICabinetProperty tempPro = new IrRegularCabinetProperty();
                        int signalID;
                        if (this._moduleCabinetDataBase.GetCabinet(CabinetType.IrRegular, i, out tempPro, out signalID))
                        {
                            CabinetInfo cabinetInfo = new CabinetInfo(signalID, tempPro, _proxyLanName);
                            _cabinetSource.Add(cabinetInfo);
                        }
                    }
                }
            }

            // The first row is selected when nothing is selected, so the info panel shows a
            // cabinet right after a refresh.
            if (DataGridView_Cabinet.RowCount > 0)
            {
                if (DataGridView_Cabinet.SelectedRows.Count == 0)
                {
                    DataGridView_Cabinet.Rows[0].Selected = true;
                }
            }

            // Hides both info views when the list came back empty.
            DisplaySelectCabinetInfo();
        }

        /// <summary>
        /// 清空箱体信息
        /// </summary>
        public void ClearCabinetInfo()
        {
            // 清空规则箱体信息
            int ruCabinetCount = 0;
            // Each loop removes by index. After a successful removal, i and the bound both go down
            // by one, so the same index is tried again. With 3 cabinets and no failures, index 0
            // is removed three times. A failure moves on to the next index.
            if (this._moduleCabinetDataBase.GetCabinetCount(CabinetType.Regular, out ruCabinetCount))
            {
                for (int i = 0; i < ruCabinetCount; ++i)
                {
                    if (!this._moduleCabinetDataBase.RemoveCabinetByIndex(CabinetType.Regular, i))
                    {
                        SystemLogCtrl.Debug("清空箱体信息时：第" + i.ToString() + "个规则箱体 移除失败！");
                    }
                    else
                    {
                        --i;
                        --ruCabinetCount;
                    }
                }
            }

            // 清空不规则箱体信息
            int irCabinetCount = 0;
            if (this._moduleCabinetDataBase.GetCabinetCount(CabinetType.IrRegular, out irCabinetCount))
            {
                for (int i = 0; i < irCabinetCount; ++i)
                {
                    if (!this._moduleCabinetDataBase.RemoveCabinetByIndex(CabinetType.IrRegular, i))
                    {
                        SystemLogCtrl.Debug("清空箱体信息时：第 " + i.ToString() + " 个不规则箱体 移除失败！");
                    }
                    else
                    {
                        --i;
                        --irCabinetCount;
                    }
                }
            }

            // 刷新表格、参数控件信息
            _cabinetSource.Clear();
            _regularCabinetInfo.Hide();
            _irRegularCabinetInfo.Hide();
        }

        /// <summary>
        /// 获得选中箱体信息
        /// </summary>
        /// <param name="cabinetList"></param>
        /// <returns></returns>
        public bool GetSelectCabinetInfo(out List<ICabinetProperty> cabinetList)
        {
            // Left null, with a false return, when no row is selected.
            cabinetList = null;

            if (DataGridView_Cabinet.SelectedRows != null &&
                DataGridView_Cabinet.SelectedRows.Count > 0)
            {
                cabinetList = new List<ICabinetProperty>();

                for (int i = 0; i < DataGridView_Cabinet.SelectedRows.Count; ++i)
                {
                    // Maps the grid row index straight to the same index in _cabinetSource, which
                    // holds because the grid is bound to that list.
                    CabinetInfo tempInfo = (CabinetInfo)_cabinetSource[DataGridView_Cabinet.SelectedRows[i].Index];
                    // The list follows the order of SelectedRows. DisplaySelectCabinetInfo shows
                    // only entry 0.
                    cabinetList.Add(tempInfo.CabinetPro);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        public bool UpdateLanguage(string langFileName)
        {
            this._lanFileName = langFileName;

            // The "UC_Cabinet_String" section is loaded into _infoTable, which every
            // GetLanguageInfo call below reads from.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "UC_Cabinet_String",out _infoTable);

            // _cabinetField is static, so new header texts apply to every UC_Cabinet instance,
            // including those created later.
            for (int i = 0; i < _cabinetField.Length; ++i)
            {
                _cabinetField[i] = GetLanguageInfo("CabinetField" + i.ToString());
            }
            // Relabels existing columns. Before Load has built the columns this does nothing, and
            // InitiDataGridView then picks up the translated _cabinetField.
            RefreshDataGridHeadText();

            // CabinetInfo.CabinetStr is reached through the type name, so this text is shared by
            // all CabinetInfo objects.
            for (int i = 0; i < CabinetInfo.CabinetStr.Length; ++i)
            {
                CabinetInfo.CabinetStr[i] = GetLanguageInfo("CabinetStr" + i.ToString());
            }

            // This overload takes the proxy language name from Form_ModuleCabinet. The other
            // overload takes it as an argument.
            this._proxyLanName = Form_ModuleCabinet.ProxyLanName;
            // Rows created from here on by RefreshCabinetInfo get the new _proxyLanName. Rows
            // already listed keep theirs until the next refresh.
            this._cabinetInfo.UpDateLanguage();

            return true;
        }

        /// <summary>
        /// 更新语言
        /// 提供代理语言名
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLanName)
        {
            this._lanFileName = langFileName;

            MultiLanguageUtils.ReadLanguageResource(langFileName, "UC_Cabinet_String",out _infoTable);

            for (int i = 0; i < _cabinetField.Length; ++i)
            {
                _cabinetField[i] = GetLanguageInfo("CabinetField" + i.ToString());
            }
            RefreshDataGridHeadText();

            for (int i = 0; i < CabinetInfo.CabinetStr.Length; ++i)
            {
                CabinetInfo.CabinetStr[i] = GetLanguageInfo("CabinetStr" + i.ToString());
            }

            this._proxyLanName = proxyLanName;
            // Replaces the CabinetInfo used for the cascade texts, instead of refreshing it in
            // place as the other overload does.
            this._cabinetInfo = new CabinetInfo(proxyLanName);

            return true;
        }
        #endregion

        #region inner method
        /// <summary>
        /// 初始化箱体列表
        /// </summary>
        private void InitiDataGridView()
        {
            // Column i must keep the position that matches _cabinetField[i], because
            // RefreshDataGridHeadText pairs them by index.
            DataGridView_Cabinet.Columns.Clear();
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            // DataPropertyName binds each column to the CabinetInfo property of the same name in
            // _cabinetSource.
            column.DataPropertyName = "ID";
            column.HeaderText = _cabinetField[0];
            column.Name = "ID";
            column.ReadOnly = true;
            // The ID column stays hidden. RemoveSelectCabinet reads the ID from the CabinetInfo
            // object, not from this cell.
            column.Visible = false;
            column.Width = 1;
            DataGridView_Cabinet.Columns.Add(column);

            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            column1.DataPropertyName = "Name";
            column1.HeaderText = _cabinetField[1];
            column1.Name = "Name";
            column1.ReadOnly = true;
            DataGridView_Cabinet.Columns.Add(column1);

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.DataPropertyName = "CabinetType";
            column2.HeaderText = _cabinetField[2];
            column2.Name = "CabinetType";
            column2.ReadOnly = true;
            column2.Width = 100;
            DataGridView_Cabinet.Columns.Add(column2);

            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.DataPropertyName = "Width";
            column3.HeaderText = _cabinetField[3];
            column3.Name = "Width";
            column3.ReadOnly = true;
            DataGridView_Cabinet.Columns.Add(column3);

            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
            column4.DataPropertyName = "Height";
            column4.HeaderText = _cabinetField[4];
            column4.Name = "Height";
            column4.ReadOnly = true;
            DataGridView_Cabinet.Columns.Add(column4);

            // Binding happens after the columns exist. With AutoGenerateColumns false, only these
            // five columns are shown.
            DataGridView_Cabinet.DataSource = _cabinetSource;
            DataGridView_Cabinet.RowHeadersWidth = 20;
            DataGridView_Cabinet.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            DataGridView_Cabinet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridView_Cabinet.AutoGenerateColumns = false;
            DataGridView_Cabinet.AllowUserToAddRows = false;
            // Whole-row selection is what fills SelectedRows, which every selection-based method
            // here reads.
            DataGridView_Cabinet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            column.Visible = false;
        }

        /// <summary>
        /// 更新表格标题文字
        /// </summary>
        void RefreshDataGridHeadText()
        {
            // Assumes there are no more columns than the five _cabinetField entries.
            for (int i = 0; i < DataGridView_Cabinet.Columns.Count; ++i)
            {
                DataGridView_Cabinet.Columns[i].HeaderText = _cabinetField[i];
            }
        }

        /// <summary>
        /// 初始化箱体搜索控件列表
        /// </summary>
        private void InitiComboBox()
        {
            comboBox_ModCascadeType.Items.Clear();
            // Adds every ModCascadeStr entry except the last one, in order. The combo index is
            // later parsed as the cascade direction value.
            for (int i = 0; i < _cabinetInfo.ModCascadeStr.Count - 1; ++i)
            {
                comboBox_ModCascadeType.Items.Add(_cabinetInfo.ModCascadeStr[i]);
            }
            if (comboBox_ModCascadeType.Items.Count > 0)
            {
                comboBox_ModCascadeType.Text = comboBox_ModCascadeType.Items[0].ToString();
            }
        }

        /// <summary>
        /// 设置搜索条件
        /// </summary>
        /// <param name="searchCodition"></param>
        /// <returns></returns>
        private bool GetSearchCodition(ref ModuleCabinetDataBase.CabinetTableSearch searchCodition)
        {
            // Show-all mode: the caller ignores the search condition and lists everything.
            if (radioButton_NoSearch.Checked)
            {
                return false;
            }

            // When neither mode button is checked, the condition is returned unchanged with true,
            // so a search still runs with its default fields.
            if (radioButton_Search.Checked)
            {
                searchCodition.IsSearchModuleCascade = checkBox_ModCascadeType.Checked;
                // The combo index is turned into the enum value with the same number. For example,
                // index 2 becomes ModuleCascadeDiretion value 2.
                searchCodition.ModuleCascadeType = (ModuleCascadeDiretion)Enum.Parse(typeof(ModuleCascadeDiretion), comboBox_ModCascadeType.SelectedIndex.ToString());
                searchCodition.IsSearchWidth = checkBox_Width.Checked;
                // Width and Height are filled in even when their checkboxes are off; the IsSearch
                // flags decide whether they are used. Empty, non-numeric or out-of-range text
                // becomes 0.
                int searchWidth;
                if (Int32.TryParse(textBox_Width.Text, out searchWidth))
                {
                    searchCodition.Width = searchWidth;
                }
                else
                {
                    SystemLogCtrl.Debug("Width的筛选条件为空，按默认值0来筛选");
                    searchCodition.Width = 0;
                }
                searchCodition.IsSearchHeight = checkBox_Height.Checked;
                int searchHeight;
                if (Int32.TryParse(textBox_Height.Text, out searchHeight))
                {
                    searchCodition.Height = searchHeight;
                }
                else
                {
                    SystemLogCtrl.Debug("Height的筛选条件为空，按默认值0来筛选");
                    searchCodition.Height = 0;
                }
            }

            return true;
        }

        /// <summary>
        /// 对选中箱体进行属性显示
        /// </summary>
        private void DisplaySelectCabinetInfo()
        {
            List<ICabinetProperty> seleCabinetPros;

            // No selection: both views are hidden.
            if (!GetSelectCabinetInfo(out seleCabinetPros))
            {
                _regularCabinetInfo.Hide();
                _irRegularCabinetInfo.Hide();
                return;
            }

            if (null != seleCabinetPros &&
                seleCabinetPros.Count > 0)
            {
                // Only the first selected cabinet is shown, even when several rows are selected.
                if (seleCabinetPros[0].CabinetType == CabinetType.Regular)
                {
                    _regularCabinetInfo.Show();
                    // The irregular view is not hidden on this path, so BringToFront is what puts
                    // the regular view on top.
                    _regularCabinetInfo.BringToFront();
                    _regularCabinetInfo.SetRegularCabinetInfo(((RegularCabinetProperty)seleCabinetPros[0]));
                }
                else
                {
                    // Stored because UC_Cabinet_SizeChanged needs the cabinet's size in modules to
                    // lay out the grid view.
                    _selectIrRegularCabinet = ((IrRegularCabinetProperty)seleCabinetPros[0]);

                    _regularCabinetInfo.Hide();
                    _irRegularCabinetInfo.Show();
                    _irRegularCabinetInfo.BringToFront();
                    _irRegularCabinetInfo.GridDrawLocationStyle = BasicGrid.DrawLoationType.CenterMax;
                    _irRegularCabinetInfo.BackColor = Color.LightBlue;
                    Global.IrRegularCabinetInfoAux(ref _irRegularCabinetInfo, true, ((IrRegularCabinetProperty)seleCabinetPros[0]));
                    // Runs the layout right away, so a newly selected irregular cabinet is sized
                    // to fit without waiting for a resize.
                    UC_Cabinet_SizeChanged(null, null);
                }
            }
            else
            {
                _irRegularCabinetInfo.Clear();
            }
        }

        /// <summary>
        /// 取得相应语言信息
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        string GetLanguageInfo(string mark)
        {
            if (_infoTable != null)
            {
                // Keys are matched in lower case. For example, "CabinetField1" is looked up as
                // "cabinetfield1". A missing key gives "", which becomes the shown text.
                if (_infoTable.Contains(mark.ToLower()))
                {
                    return (string)_infoTable[mark.ToLower()];
                }
            }

            return "";
        }

        #endregion

        #region event
        private void UC_Cabinet_Load(object sender, EventArgs e)
        {
            // The columns must exist before RefreshCabinetInfo, triggered two lines below, fills
            // rows.
            InitiDataGridView();
            InitiComboBox();

            // Checking "all" ticks the width and height boxes, which enables their text boxes.
            // Checking show-all next then disables the controls again through
            // EnabledCheckBox(false) and loads every cabinet.
            checkBox_All.Checked = true;
            radioButton_NoSearch.Checked = true;
        }

        /// <summary>
        /// 根据所选单选按钮是否可以激活下方控件
        /// </summary>
        /// <param name="enabled"></param>
        private void EnabledCheckBox(bool enabled)
        {
            checkBox_All.Enabled = enabled;
            checkBox_Width.Enabled = enabled;
            checkBox_Height.Enabled = enabled;
            textBox_Width.Enabled = enabled;
            textBox_Height.Enabled = enabled;
            radioButton_RegularCabinet.Enabled = enabled;
            radioButton_IrRegularCabinet.Enabled = enabled;
            button_Search.Enabled = enabled;
            // Both branches apply the same value to the cascade check box and combo box.
            if (enabled)
            {
                checkBox_ModCascadeType.Enabled = enabled;
                comboBox_ModCascadeType.Enabled = enabled;
            }
            else
            {
                checkBox_ModCascadeType.Enabled = enabled;
                comboBox_ModCascadeType.Enabled = enabled;
            }
        }

        /// <summary>
        /// 根据All按钮设置下方控件
        /// </summary>
        /// <param name="enabled"></param>
        private void CheckedCheckBox(bool enabled)
        {
            checkBox_Width.Checked = enabled;
            checkBox_Height.Checked = enabled;
            // The cascade check box is disabled in irregular mode, so "select all" leaves it
            // unchecked there.
            if (checkBox_ModCascadeType.Enabled == true)
            {
                checkBox_ModCascadeType.Checked = enabled;
            }
            else
            {
                checkBox_ModCascadeType.Checked = false;
            }
        }

        #region datagridview event
        private void radioButton_Search_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Search.Checked)
            {
                EnabledCheckBox(true);
                checkBox_All.Checked = true;
                // Switching to search mode does not requery. The list changes only when the search
                // button is pressed.
                radioButton_RegularCabinet.Checked = true;
            }
        }

        private void radioButton_NoSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_NoSearch.Checked)
            {
                EnabledCheckBox(false);
                // Show-all mode reloads the full list right away.
                RefreshCabinetInfo();
            }
        }

        private void checkBox_All_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_All.Checked)
            {
                CheckedCheckBox(true);
            }
            else
            {
                CheckedCheckBox(false);
            }
        }

        private void checkBox_Width_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Width.Checked)
            {
                textBox_Width.Enabled = true;
            }
            else
            {
                textBox_Width.Enabled = false;
            }
        }

        private void checkBox_Height_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Height.Checked)
            {
                textBox_Height.Enabled = true;
            }
            else
            {
                textBox_Height.Enabled = false;
            }
        }

        private void checkBox_ModCascadeType_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ModCascadeType.Checked)
            {
                comboBox_ModCascadeType.Enabled = true;
            }
            else
            {
                comboBox_ModCascadeType.Enabled = false;
            }
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            RefreshCabinetInfo();
        }
        #endregion

        /// <summary>
        /// 不允许数据表格删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Cabinet_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Cancelling the Delete-key removal keeps rows tied to the database.
            // RemoveSelectCabinet is the way to drop a cabinet.
            e.Cancel = true;
        }

        private void radioButton_RegularCabinet_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_RegularCabinet.Checked)
            {
                this._bRegularCabinet = true;
                checkBox_ModCascadeType.Enabled = true;
                // Unchecking and then rechecking makes CheckedChanged fire even when the box was
                // already checked, so CheckedCheckBox runs again with the new cascade enabled
                // state.
                checkBox_All.Checked = false;
                checkBox_All.Checked = true;
            }
        }

        private void radioButton_IrRegularCabinet_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_IrRegularCabinet.Checked)
            {
                this._bRegularCabinet = false;
                // Cascade direction is not offered as a filter for irregular cabinets. The toggle
                // below then clears its check box through CheckedCheckBox.
                checkBox_ModCascadeType.Enabled = false;
                checkBox_All.Checked = false;
                checkBox_All.Checked = true;
            }
        }

        private void UC_Cabinet_SizeChanged(object sender, EventArgs e)
        {
            // Nothing to lay out until an irregular cabinet has been shown.
            if (null == _selectIrRegularCabinet)
            {
                return;
            }

            // Cell size in pixels is the panel width left after the fixed side panel and scroll
            // bar, divided by the cabinet width in modules. For example, if Panel.Width were 243,
            // the side panel and scroll bar 37 together, and the cabinet 16 modules wide, then
            // (243 - 37) / 16 = 12.
            int temp = (Panel.Width - (_irRegularCabinetInfo.LeftPanelWidth + _irRegularCabinetInfo.VScrollBarWidth)) / _selectIrRegularCabinet.Width;
            // Cells are never smaller than 6 pixels, so a wide cabinet overflows and relies on the
            // view's scroll bars.
            if (temp > 6)
            {
                _irRegularCabinetInfo.ModuleWidth = temp;
            }
            else
            {
                _irRegularCabinetInfo.ModuleWidth = 6;
            }

            // Cells are square.
            _irRegularCabinetInfo.ModuleHeight = _irRegularCabinetInfo.ModuleWidth;

            int needWidth = _selectIrRegularCabinet.Width * _irRegularCabinetInfo.ModuleWidth + _irRegularCabinetInfo.LeftPanelWidth + _irRegularCabinetInfo.VScrollBarWidth;
            int needHeight = _selectIrRegularCabinet.Height * _irRegularCabinetInfo.ModuleHeight + _irRegularCabinetInfo.TopPanelHeight + _irRegularCabinetInfo.HScrolBarHeight;

            // In the example above, the needed width is 16 * 12 + 37 = 229, which is less than
            // 243, so the view is 229 wide and sits at Left (243 - 229) / 2 = 7.
            if (needWidth < Panel.Width)
            {
                _irRegularCabinetInfo.Width = needWidth;
                _irRegularCabinetInfo.Left = (Panel.Width - needWidth) / 2;
            }
            else
            {
                _irRegularCabinetInfo.Width = Panel.Width;
                _irRegularCabinetInfo.Left = 0;
            }

            // The same fit-or-fill rule is applied to the height, using the top panel and the
            // horizontal scroll bar.
            if (needHeight < Panel.Height)
            {
                _irRegularCabinetInfo.Height = needHeight;
                _irRegularCabinetInfo.Top = (Panel.Height - needHeight) / 2;
            }
            else
            {
                _irRegularCabinetInfo.Height = Panel.Height;
                _irRegularCabinetInfo.Top = 0;
            }
        }

        #region helper attributes
        private BasicGrid _irRegularCabinetInfo;
        /// <summary>
        /// Set only by DisplaySelectCabinetInfo for irregular cabinets, and not cleared when a
        /// regular cabinet is shown afterwards.
        /// </summary>
        private IrRegularCabinetProperty _selectIrRegularCabinet;
        private UC_RegularCabinetInfo _regularCabinetInfo = new UC_RegularCabinetInfo();
        private ModuleCabinetDataBase _moduleCabinetDataBase;
        #endregion

        /// <summary>
        /// Row last shown in the info panel. -1 forces the next click to redisplay.
        /// </summary>
        private int _currentRowIndex = -1;
        /// <summary>
        /// celclick事件，-1的时候不显示箱体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Cabinet_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report -1, so clicks on them are ignored.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                // Repeated clicks on the row already shown do not redraw it. The check uses the
                // grid's current row rather than e.RowIndex.
                if (_currentRowIndex != this.DataGridView_Cabinet.CurrentRow.Index)
                {
                    _currentRowIndex = this.DataGridView_Cabinet.CurrentRow.Index;

                    DisplaySelectCabinetInfo();
                }
            }
        }

        #endregion
    }

}
