/*
 * Lists LED module records from a ModuleCabinetDataBase in a bound grid, filters them by the
 * conditions picked in the side panel, deletes them together with the cabinets that use them, and
 * draws the selected module's point wiring in ledPointGrid. Data flows from the database into
 * ModuleInfo rows in _moduleInfoSource, which the grid shows. The grid's selection then feeds
 * GetSelectModuleInfo, LoadLedPointInfo and the size handler that scales the drawing.
 * RefreshModuleInfo is the shared reload path, called by the radio buttons, the search button and
 * the custom-search checkbox; once a database is set, it empties the list before refilling it.
 * UC_Module_Load builds the combo boxes, the grid columns and the index-paired checkbox and combo
 * lists, so searching and grid display depend on it having run. Header text lives in a static
 * array shared by every instance and is rewritten by UpdateLanguage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control.DoubleBufferControl;
using Nova.Control.Grid;
using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;

namespace Nova.Control.ModuleCabinetControl
{
    /// <summary>
    /// 灯板的搜索、删除、显示及修改操作
    /// </summary>
    public partial class UC_Module : UserControl
    {
        #region 成员属性

        /// <summary>
        /// 传递进来的灯板数据库
        /// </summary>
        public ModuleCabinetDataBase ModuleCabinetDataBase
        {
            get { return _moduleCabinetDataBase; }
            // The field starts as a new, separate database instance; setting null makes the
            // methods that check for it return false or do nothing.
            set { _moduleCabinetDataBase = value; }
        }

        /// <summary>
        /// 灯板设置界面是否支持多选,增加该选项是为了，在批量设置时候只允许单选（需要选择一个灯板的参数来设置）
        /// 扫描设置需要将此值设置为false(目前都有LED只有60系列芯片可以更改灯板的扫描类型)，其他设置采用默认值true.
        /// </summary>
        [Category("TUC_Module的专有属性"), Description("是否支持多选"), DefaultValue("true")]
        public bool IsSupportMoreSelect
        {
            // The getter copies the grid's MultiSelect back into the field, so the grid setting,
            // not the field, is what callers read.
            get
            { return _supportMoreSelect = DataGridView_ModuleInfo.MultiSelect; }
            set
            {
                _supportMoreSelect = value;
                DataGridView_ModuleInfo.MultiSelect = value;
            }
        }

        /// <summary>
        /// 外部可以使用这个条件来自定义搜索并加载灯板
        /// </summary>
        public ModuleCabinetDataBase.ModuleTableSearch CustomSearch
        {
            get
            {
                return _customSearch;
            }
            set
            {
                _customSearch = value;
                List<LEDModuleProperty> moduleList;
                List<int> idList;
                // Matches are appended to the bound source without clearing it first, and no row
                // is selected or drawn here. Setting IsCustomSearch from false to true first runs
                // RefreshModuleInfo, which empties the list and then returns before doing its own
                // search, leaving this setter to fill it.
                if (_moduleCabinetDataBase.SearchModule(_customSearch, out moduleList, out idList))
                {
                    for (int i = 0; i < moduleList.Count; i++)
                    {
                        ModuleInfo moduleInfo = new ModuleInfo(idList[i], moduleList[i], _proxyLanName);
                        _moduleInfoSource.Add(moduleInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 允许外部界面是否进行自定义搜索,自定义搜索实现方式为将这个checkBox默认不显示，设置为true;并在外部设置CustomSearch属性
        /// </summary>
        public bool IsCustomSearch
        {
            get
            {
                // The checkbox is the source of truth; the field is copied from it on each read.
                _bCustomSearch = checkBox_CustomSearch.Checked;
                return _bCustomSearch;
            }
            set
            {
                _bCustomSearch = value;
                // Assigning Checked raises checkBox_CustomSearch_CheckedChanged only when the
                // value actually changes; that handler sets the field again, locks or unlocks the
                // search inputs and calls RefreshModuleInfo.
                checkBox_CustomSearch.Checked = _bCustomSearch;
            }
        }

        /// <summary>
        /// 返回选择的灯板数目
        /// </summary>
        public int SelectModuleCount
        {
            get
            {
                // When SelectedRows is null the count from the previous read is returned; it
                // starts at 0.
                if (DataGridView_ModuleInfo.SelectedRows != null)
                {
                    _selectModuleCount = DataGridView_ModuleInfo.SelectedRows.Count;
                }
                return _selectModuleCount;
            }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// 灯板各列的表头名称
        /// </summary>
        public static string[] _moduleField = new string[] { "ID", "名称", "像素列数", "像素行数", "数据方向", "驱动芯片", "扫描类型", "编码方式", " OE极性", "灯板走线表总点数", "数据组数", "扫描线参数排列", "四色参数", "数据组驱动灯板顺序", "灯板每组数据驱动的行列数" };

        /// <summary>
        /// 绘制灯板时每个点的最小宽度
        /// </summary>
        private const int MiniPointWidth = 20;

        /// <summary>
        /// 是否为自定义搜索
        /// </summary>
        private bool _bCustomSearch;

        /// <summary>
        /// 选择的灯板数目
        /// </summary>
        private int _selectModuleCount;

        /// <summary>
        /// 自定义搜索条件
        /// </summary>
        private ModuleCabinetDataBase.ModuleTableSearch _customSearch;

        /// <summary>
        /// 当前绘制的灯板
        /// </summary>
        private LEDModuleProperty _selectModuleProperty;

        /// <summary>
        /// 语言信息表
        /// </summary>
        private Hashtable _infoTable;

        /// <summary>
        /// 用来实例化_moduleListInfo，获得灯板中各个参数的不同的值命名
        /// </summary>
        ModuleInfo _moduleInfo = new ModuleInfo();
        /// <summary>
        /// GridView依赖的数据源
        /// </summary>
        BindingSource _moduleInfoSource = new BindingSource();

        /// <summary>
        /// 一些用于界面显示所用控件
        /// </summary>
        List<CheckBox> _checkBoxList = new List<CheckBox>();
        /// <summary>
        /// Filled in UC_Module_Load; entry i is the combo box for the condition at the same index
        /// of _checkBoxList, covering the five conditions that have a combo box.
        /// </summary>
        List<ComboBox> _comBoxList = new List<ComboBox>();

        /// <summary>
        /// 是否支持多选
        /// </summary>
        private bool _supportMoreSelect = true;

        /// <summary>
        /// 从调用该控件的外部界面传递进来的灯板数据库
        /// </summary>
       ModuleCabinetDataBase _moduleCabinetDataBase = new ModuleCabinetDataBase();

       /// <summary>
       /// 点击的节点
       /// </summary>
       private int _currentRowIndex = -1;

       /// <summary>
       /// 代理属性
       /// </summary>
       private string _proxyLanName = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Module()
        {
            // Only the child controls are built here; the combo boxes, grid columns and first
            // module list are set up in UC_Module_Load.
            InitializeComponent();
        }
        #endregion

        #region 外部调用函数

        /// <summary>
        /// 外部界面向灯板数据库增加灯板的接口
        /// </summary>
        /// <param name="moduleProp"></param>
        /// <returns></returns>
        public bool AddModule(LEDModuleProperty moduleProp)
        {
            if (_moduleCabinetDataBase == null)
            {
                return false;
            }
            // Only the database changes; the grid shows the new module after the next
            // RefreshModuleInfo.
            if (!_moduleCabinetDataBase.AddModule(moduleProp))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 外部界面和灯板的删除接口以及在删除灯板的时候相应的将存在不合法状态的箱体列表也一并删除
        /// </summary>
        /// <returns></returns>
        public bool RemoveSelectModule()
        {
            if (_moduleCabinetDataBase == null)
            {
                return false;
            }

            // Each selected row is handled on its own: its ID comes from hidden column 0, then its
            // cabinets are removed, then the module itself. A failure at any step is logged and
            // skips that row, which stays in the grid.
            if ((DataGridView_ModuleInfo.SelectedRows != null) && (DataGridView_ModuleInfo.SelectedRows.Count > 0))
            {
                List<int> selectedIndex = new List<int>();
                for (int i = 0; i < DataGridView_ModuleInfo.SelectedRows.Count; i++)
                {
                    int id;
                    if (!int.TryParse(DataGridView_ModuleInfo.SelectedRows[i].Cells[0].Value.ToString(), out id))
                    {
                        SystemLogCtrl.Debug("移除灯板时灯板ID转换失败 " + i.ToString());
                        continue;
                    }
                    //在删除还在的灯板之前先删除与之相关的箱体
                    if (!RemoveCabinetByModuleID(id))
                    {
                        SystemLogCtrl.Debug("移除灯板时灯板移除与灯板对应的箱体移除失败 " + i.ToString());
                        continue;
                    }
                    if (!_moduleCabinetDataBase.RemoveModuleByID(id))
                    {
                        SystemLogCtrl.Debug("移除灯板时灯板移除失败," + i.ToString());
                        continue;
                    }

                    // Only rows whose database removal succeeded are queued for removal from the
                    // bound source.
                    selectedIndex.Add(DataGridView_ModuleInfo.SelectedRows[i].Index);
                }
                // Sorting ascending and walking backwards removes the highest index first, so
                // earlier removals do not shift later ones. For selected indices 2 and 5, row 5
                // goes first and then row 2; the other order would turn row 5 into row 4 before it
                // was reached.
                selectedIndex.Sort();
                for (int i = selectedIndex.Count - 1; i >= 0; i--)
                {
                    _moduleInfoSource.RemoveAt(selectedIndex[i]);
                }
                // The stored row index may no longer name the same row, so it is reset; the next
                // cell click then always redraws.
                _currentRowIndex = -1;
                if (_moduleInfoSource.Count > 0)
                {
                    // If the removed rows held the whole selection, the first row is selected so
                    // LoadLedPointInfo has a module to draw.
                    if (DataGridView_ModuleInfo.SelectedRows.Count == 0)
                    {
                        DataGridView_ModuleInfo.Rows[0].Selected = true;
                    }
                    LoadLedPointInfo();
                }
                else
                {
                    _moduleInfoSource.Clear();
                    ledPointGrid.Hide();
                }
            }
            // True only means a database was set; failures on single rows show up only in the
            // debug log.
            return true;
        }

        /// <summary>
        /// 更新灯板显示的界面，如果_bCustomSearch为false，则将显示_moduleInfoSource中所有的内容，如果为true则不显示。
        /// </summary>
        public void RefreshModuleInfo()
        {
            if (_moduleCabinetDataBase == null)
            {
                return;
            }
            _moduleInfoSource.Clear();
            // Reset so that the next click on a cell redraws, even on a row with the same index as
            // before.
            _currentRowIndex = -1;
            if (_bCustomSearch)         //如果为自定义搜索，则这里不做更新列表，由外部统一用CustomSearch属性来实现,为了减少与数据库从新连接的次数
                return;
            ModuleCabinetDataBase.ModuleTableSearch moduleSearch = new ModuleCabinetDataBase.ModuleTableSearch();
            // GetSearchCodition returns false when the show-all radio is checked, so the else
            // branch lists every module by position instead of searching.
            if (GetSearchCodition(ref moduleSearch))
            {
                //输入搜索条件搜索灯板
                List<LEDModuleProperty> moduleList;
                List<int> idList;
                if (_moduleCabinetDataBase.SearchModule(moduleSearch, out moduleList, out idList))
                {
                    for (int i = 0; i < moduleList.Count; i++)
                    {
                        ModuleInfo moduleInfo = new ModuleInfo(idList[i], moduleList[i], _proxyLanName);
                        _moduleInfoSource.Add(moduleInfo);
                    }
                }
            }
            else
            {
                //显示数据库中的灯板
                int moduleCount;
                // Modules are read by position from 0 to count-1; one whose read fails is left out
                // of the list without logging.
                if (_moduleCabinetDataBase.GetModuleCount(out moduleCount))
                {
                    for (int i = 0; i < moduleCount; i++)
                    {
                        int id;
                        LEDModuleProperty moduleProp = new LEDModuleProperty();
                        if (_moduleCabinetDataBase.GetModule(i, ref moduleProp, out id))
                        {
                            ModuleInfo moduleInfo = new ModuleInfo(id, moduleProp, _proxyLanName);
                            _moduleInfoSource.Add(moduleInfo);
                        }
                    }
                }
            }
            // Selecting the first row when none is selected gives LoadLedPointInfo a module; with
            // an empty list it finds no selection and hides the drawing.
            if ((DataGridView_ModuleInfo.RowCount > 0) && (DataGridView_ModuleInfo.SelectedRows.Count == 0))
            {
                DataGridView_ModuleInfo.Rows[0].Selected = true;
            }
            LoadLedPointInfo();
        }

        /// <summary>
        /// 重置界面，数据库。
        /// </summary>
        public void ClearModuleInfo()
        {
            if (_moduleCabinetDataBase == null)
            {
                return;
            }
            _moduleInfoSource.Clear();
            int moduleCount = 0;

            // Each module is deleted together with the cabinets that reference it; a module whose
            // read, cabinet removal or deletion fails is logged and left in the database.
            if (_moduleCabinetDataBase.GetModuleCount(out moduleCount))
            {
                for (int i = 0; i < moduleCount; i++)
                {
                    int id;
                    LEDModuleProperty moduleProp = new LEDModuleProperty();
                    if (!_moduleCabinetDataBase.GetModule(i, ref moduleProp, out id))
                    {
                        SystemLogCtrl.Debug("清空灯板时灯板ID获取失败 " + i.ToString());
                        continue;
                    }
                    if (!RemoveCabinetByModuleID(id))
                    {
                        SystemLogCtrl.Debug("清空灯板时与灯板相关的箱体移除失败 " + i.ToString());
                        continue;
                    }
                    if (!_moduleCabinetDataBase.RemoveModuleByID(id))
                    {
                        SystemLogCtrl.Debug("清空灯板时移除某个灯板失败 " + i.ToString());
                        continue;
                    }
                    // After a successful deletion the same index is read again with one fewer
                    // module to go, since the next module now sits there. With three modules that
                    // all delete, index 0 is read three times and the count falls to 0; a failure
                    // instead lets i step past the module that stays.
                    --i;
                    --moduleCount;
                }
            }
            // The drawing is hidden but not cleared; LoadLedPointInfo shows it again once a module
            // is selected.
            ledPointGrid.Hide();
        }

        /// <summary>
        /// 获得控件中选择的灯板属性，允许为多选
        /// </summary>
        /// <param name="moduleProp"></param>
        /// <returns></returns>
        public bool GetSelectModuleInfo(out List<LEDModuleProperty> moduleProp)
        {
            moduleProp = null;
            // Rows map to the bound source by their grid index, so this depends on the grid's row
            // order matching _moduleInfoSource. The list holds one property object per selected
            // row, in SelectedRows order; false with a null list means nothing is selected.
            if ((DataGridView_ModuleInfo.SelectedRows != null) && (DataGridView_ModuleInfo.SelectedRows.Count > 0))
            {
                moduleProp = new List<LEDModuleProperty>();
                for (int i = 0; i < DataGridView_ModuleInfo.SelectedRows.Count; i++)
                {
                    ModuleInfo moduleInfo = (ModuleInfo)_moduleInfoSource[DataGridView_ModuleInfo.SelectedRows[i].Index];
                    moduleProp.Add(moduleInfo.ModuleProp);
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 内部调用函数
        /// <summary>
        ///  界面语言属性的更新
        /// </summary>
        /// <param name="langFileName">要读取的语言文件</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName)
        {
            // Strings come from the UC_Module_String section; GetLanguageInfo lower-cases each
            // key, and a missing key turns that header into an empty string. The header array is
            // static, so every instance sees the new text, but only this grid's headers are
            // rewritten now.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "UC_Module_String",out _infoTable);
            for (int i = 0; i < _moduleField.Length; i++)
            {
                _moduleField[i] = GetLanguageInfo("ModuleField" + i);
            }

            RefreshDataGridHeadText();
            // The proxy name comes from Form_ModuleCabinet and is passed to ModuleInfo rows built
            // from here on; rows already in the list keep their text until the next refresh.
            _proxyLanName = Form_ModuleCabinet.ProxyLanName;
            // This overload updates the existing _moduleInfo in place, whereas the two-argument
            // overload replaces it with a new ModuleInfo built from the given proxy name.
            _moduleInfo.UpDateLanguage();
            return true;
        }

        /// <summary>
        /// Works like the one-argument form except that the proxy name is passed in. The combo
        /// boxes are filled from _moduleInfo only in UC_Module_Load, so the new _moduleInfo reaches
        /// them only if this runs before the control loads.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLanName)
        {
            MultiLanguageUtils.ReadLanguageResource(langFileName, "UC_Module_String",out _infoTable);
            for (int i = 0; i < _moduleField.Length; i++)
            {
                _moduleField[i] = GetLanguageInfo("ModuleField" + i);
            }

            RefreshDataGridHeadText();
            _proxyLanName = proxyLanName;
            _moduleInfo = new ModuleInfo(proxyLanName);
            return true;
        }

        /// <summary>
        /// 增加对GridView的初始化，指定每列绑定的属性，每列单元格填充的格式
        /// </summary>
        private void InitiDataGridView()
        {
            //初始化datagridview
            DataGridView_ModuleInfo.Columns.Clear();

            // Fifteen columns are added in the same order as _moduleField, because
            // RefreshDataGridHeadText sets column i's header from _moduleField[i]; adding or
            // reordering a column needs a matching change to that array and its language keys.
            DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
            column0.DataPropertyName = "ID"; //对应着泛型类中的字段
            column0.HeaderText = _moduleField[0];
            // RemoveSelectModule parses the module ID from Cells[0], so this column has to stay in
            // position 0.
            column0.Name = "ID";
            column0.ReadOnly = true;
            column0.Visible = false;//这里是为了方便获得每一行的ID
            column0.Width = 1;
            DataGridView_ModuleInfo.Columns.Add(column0);

            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            column1.DataPropertyName = "Name"; //对应着泛型类中的字段
            column1.HeaderText = _moduleField[1];
            column1.Name = "Name";
            column1.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column1);

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.DataPropertyName = "ModulePixelCols"; //对应着泛型类中的字段
            column2.HeaderText = _moduleField[2];
            column2.Name = "ModulePixelCols";
            column2.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column2);

            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.DataPropertyName = "ModulePixelRows"; //对应着泛型类中的字段
            column3.HeaderText = _moduleField[3];
            column3.Name = "ModulePixelRows";
            column3.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column3);

            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
            column4.DataPropertyName = "DataDirectType"; //对应着泛型类中的字段
            column4.HeaderText = _moduleField[4];
            column4.Name = "DataDirectType";
            column4.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column4);

            DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
            column5.DataPropertyName = "DriverChipType"; //对应着泛型类中的字段
            column5.HeaderText = _moduleField[5];
            column5.Name = "DriverChipType";
            column5.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column5);

            DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
            column6.DataPropertyName = "Scan"; //对应着泛型类中的字段
            column6.HeaderText = _moduleField[6];
            column6.Name = "Scan";
            column6.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column6);

            DataGridViewTextBoxColumn column7 = new DataGridViewTextBoxColumn();
            column7.DataPropertyName = "DecType"; //对应着泛型类中的字段
            column7.HeaderText = _moduleField[7];
            column7.Name = "DecType";
            column7.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column7);

            DataGridViewTextBoxColumn column8 = new DataGridViewTextBoxColumn();
            column8.DataPropertyName = "OEPolarity"; //对应着泛型类中的字段
            column8.HeaderText = _moduleField[8];
            column8.Name = "OEPolarity";
            column8.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column8);

            DataGridViewTextBoxColumn column9 = new DataGridViewTextBoxColumn();
            column9.DataPropertyName = "TotalPointInTable"; //对应着泛型类中的字段
            column9.HeaderText = _moduleField[9];
            column9.Name = "TotalPointInTable";
            column9.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column9);

            DataGridViewTextBoxColumn column10 = new DataGridViewTextBoxColumn();
            column10.DataPropertyName = "DataGroup"; //对应着泛型类中的字段
            column10.HeaderText = _moduleField[10];
            column10.Name = "DataGroup";
            column10.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column10);

            DataGridViewTextBoxColumn column11 = new DataGridViewTextBoxColumn();
            column11.DataPropertyName = "ScanABCDCode"; //对应着泛型类中的字段
            column11.HeaderText = _moduleField[11];
            column11.Name = "ScanABCDCode";
            column11.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column11);
            DataGridViewTextBoxColumn column12 = new DataGridViewTextBoxColumn();
            column12.DataPropertyName = "RGBCode"; //对应着泛型类中的字段
            column12.HeaderText = _moduleField[12];
            column12.Name = "RGBCode";
            column12.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column12);

            DataGridViewTextBoxColumn column13 = new DataGridViewTextBoxColumn();
            column13.DataPropertyName = "DataGroupSequence"; //对应着泛型类中的字段
            column13.HeaderText = _moduleField[13];
            column13.Name = "DataGroupSequence";
            column13.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column13); 

            DataGridViewTextBoxColumn column14 = new DataGridViewTextBoxColumn();
            column14.DataPropertyName = "RowsCtrlByDataGroup"; //对应着泛型类中的字段
            column14.HeaderText = _moduleField[14];
            column14.Name = "RowsCtrlByDataGroup";
            column14.ReadOnly = true;
            DataGridView_ModuleInfo.Columns.Add(column14); 
            // Rows come from _moduleInfoSource; adding to or clearing that source is how every
            // other method changes what the grid shows.
            DataGridView_ModuleInfo.DataSource = _moduleInfoSource;
            DataGridView_ModuleInfo.RowHeadersWidth = 20;
            DataGridView_ModuleInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            DataGridView_ModuleInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // With AutoGenerateColumns off, only the columns added above are shown; no extra
            // column is generated for any other ModuleInfo property.
            DataGridView_ModuleInfo.AutoGenerateColumns = false;
            DataGridView_ModuleInfo.AllowUserToAddRows = false;
            // SelectedRows, which the removal and drawing code read, is filled only under
            // whole-row selection; in cell selection mode it would stay empty.
            DataGridView_ModuleInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            column0.Visible = false;
        }

        /// <summary>
        /// 更新GridView的表头名称
        /// </summary>
        private void RefreshDataGridHeadText()
        {
            // If this is called before InitiDataGridView, the grid has no columns and nothing
            // changes; the loop relies on there being no more columns than _moduleField entries.
            for (int i = 0; i < DataGridView_ModuleInfo.Columns.Count; i++)
            {
                DataGridView_ModuleInfo.Columns[i].HeaderText = _moduleField[i];
            }
        }

        /// <summary>
        /// 增加下拉列表的初始化操作
        /// </summary>
        private void InitiComboBox()
        {
            //灯板数据传输方向
            comboBox_DataDirectType.Items.Clear();
            // The loop stops at Count - 1, so the last string of each list never becomes an item.
            // Setting Text to the first item selects it, so SelectedIndex starts at 0 for
            // GetSearchCodition to turn into an enum value.
            for (int i = 0; i < _moduleInfo.DataDirectStr.Count - 1; i++)
            {
                comboBox_DataDirectType.Items.Add(_moduleInfo.DataDirectStr[i]);
            }
            if (comboBox_DataDirectType.Items.Count > 0)
            {
                comboBox_DataDirectType.Text = comboBox_DataDirectType.Items[0].ToString();
            }
            //灯板箱体驱动芯片
            comboBox_DriverChipType.Items.Clear();
            for (int i = 0; i < _moduleInfo.DriverChipStr.Count - 1; i++)
            {
                comboBox_DriverChipType.Items.Add(_moduleInfo.DriverChipStr[i]);
            }
            if (comboBox_DriverChipType.Items.Count > 0)
            {
                comboBox_DriverChipType.Text = comboBox_DriverChipType.Items[0].ToString();
            }

            //灯板箱体扫描类型
            comboBox_ScanType.Items.Clear();
            for (int i = 0; i < _moduleInfo.ScanStr.Count - 1; i++)
            {
                comboBox_ScanType.Items.Add(_moduleInfo.ScanStr[i]);
            }
            if (comboBox_ScanType.Items.Count > 0)
            {
                comboBox_ScanType.Text = comboBox_ScanType.Items[0].ToString();
            }
            //灯板解码方式
            comboBox_DecType.Items.Clear();
            for (int i = 0; i < _moduleInfo.DecodeStr.Count - 1; i++)
            {
                comboBox_DecType.Items.Add(_moduleInfo.DecodeStr[i]);
            }
            if (comboBox_DecType.Items.Count > 0)
            {
                comboBox_DecType.Text = comboBox_DecType.Items[0].ToString();
            }
            //灯板箱体OE极性
            comboBox_OEPolarity.Items.Clear();
            for (int i = 0; i < _moduleInfo.OEPolarityStr.Count - 1; i++)
            {
                comboBox_OEPolarity.Items.Add(_moduleInfo.OEPolarityStr[i]);
            }
            if (comboBox_OEPolarity.Items.Count > 0)
            {
                comboBox_OEPolarity.Text = comboBox_OEPolarity.Items[0].ToString();
            }
        }

        /// <summary>
        /// 按照箱灯板的ID删除箱体内部的灯板ID，目前是将分别判断规则箱体和不规则箱体是否存在灯板的ID相同，如果有，则将这样的箱体从箱体数据库中一并删除
        /// </summary>
        /// <param name="moduleID"></param>
        /// <returns></returns>
        private bool RemoveCabinetByModuleID(int moduleID)
        {
            //获得灯板相关的规则异形箱体列表，并删除相关箱体
            int regularCabinetCnt, irregularCabinetCnt;
            // A regular cabinet holds one module ID and is removed when that ID equals moduleID;
            // an irregular cabinet holds a list and is removed when the list contains it.
            if (_moduleCabinetDataBase.GetCabinetCount(CabinetType.Regular, out regularCabinetCnt))
            {
                for (int i = 0; i < regularCabinetCnt; i++)
                {
                    int cabinetModuleId;
                    // A cabinet whose module ID cannot be read is skipped and kept.
                    if (_moduleCabinetDataBase.GetModuleIDOfRegularCabinet(i, out cabinetModuleId))
                    {
                        //与相关灯板ID相同的箱体要删除
                        if (moduleID == cabinetModuleId)
                        {
                            if (_moduleCabinetDataBase.RemoveCabinetByIndex(CabinetType.Regular, i))
                            {
                                // After a removal the same index is checked again, since the next
                                // cabinet moves into it, and the loop bound drops by one.
                                --i;
                                --regularCabinetCnt;
                            }
                            else
                            {
                                SystemLogCtrl.Debug("按照灯板的ID移除与之相关的规则箱体失败！！");
                                // Returning false stops at the first failed removal; cabinets
                                // removed before it stay removed, and the callers then skip
                                // deleting the module.
                                return false;
                            }
                        }

                    }
 
                }
            }
            //不规则箱体移除灯板ID为传入值的箱体
            if (_moduleCabinetDataBase.GetCabinetCount(CabinetType.IrRegular, out irregularCabinetCnt))
            {
                for (int i = 0; i < irregularCabinetCnt; i++)
                {
                    List<int> cabinetModuleIds;
                    if (_moduleCabinetDataBase.GetModuleIDOfIrRegularCabinet(i, out cabinetModuleIds))
                    {
                        //与相关灯板ID相同的箱体要删除
                        if (cabinetModuleIds.Contains(moduleID))
                        {
                            if (_moduleCabinetDataBase.RemoveCabinetByIndex(CabinetType.IrRegular, i))
                            {
                                --i;
                                --irregularCabinetCnt;
                            }
                            else
                            {
                                SystemLogCtrl.Debug("按照灯板的ID移除与之相关的规则箱体失败！！");
                                return false;
                            }
                        }
                    }
                }
            }
            // Also true when no cabinet references the module or a cabinet count could not be
            // read.
            return true;
        }

        /// <summary>
        /// 按照输入输出条件和界面的变化确定搜索条件
        /// </summary>
        /// <param name="searchCodition"></param>
        /// <returns></returns>
        private bool GetSearchCodition(ref ModuleCabinetDataBase.ModuleTableSearch searchCodition)
        {
            // The show-all radio takes precedence; false tells RefreshModuleInfo to list every
            // module rather than search.
            if (radioButton_NoSearch.Checked)
            {
                return false;
            }
            // If neither radio button is checked, the condition comes back as it was passed in,
            // with true.
            if (radioButton_Search.Checked)
            {
                // Each value is copied whether or not its checkbox is ticked; the matching
                // IsSearch flag records the tick.
                searchCodition.IsSearchDataDiretion = checkBox_DataDirectType.Checked;
                // A combo position becomes an enum value through its decimal text: index 2 parses
                // to the DataDirectionType whose value is 2.
                searchCodition.DataDircType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), comboBox_DataDirectType.SelectedIndex.ToString());
                searchCodition.IsSearchDriverType = checkBox_DriverChipType.Checked;
                // The driver chip goes through ChipTypeHelper.Parse with the index text instead of
                // Enum.Parse.
                searchCodition.DriverChipType = ChipTypeHelper.Parse(comboBox_DriverChipType.SelectedIndex.ToString());
                searchCodition.IsSearchScanMode = checkBox_ScanType.Checked;
                // Scan type is offset by one: the first item, index 0, becomes ScanType value 1.
                searchCodition.Scan = (ScanType)Enum.Parse(typeof(ScanType), (comboBox_ScanType.SelectedIndex + 1).ToString());
                searchCodition.IsSearchDecodeType = checkBox_DecType.Checked;
                searchCodition.Decode = (DecodeType)Enum.Parse(typeof(DecodeType), comboBox_DecType.SelectedIndex.ToString());
                searchCodition.IsSearchOE = checkBox_OEPolarity.Checked;
                searchCodition.OeType = (OEPolarityType)Enum.Parse(typeof(OEPolarityType), comboBox_OEPolarity.SelectedIndex.ToString());
                searchCodition.IsSearchDataGroup = checkBox_DataGroup.Checked;
                if (textBox_DataGroup.Text != "")
                {
                    // An empty box searches with 0. Text that is not an integer also searches
                    // with 0.
                    int dataGroupCount;
                    int.TryParse(textBox_DataGroup.Text, out dataGroupCount);
                    searchCodition.DataGroupCount = dataGroupCount;
                }
                else
                {
                    SystemLogCtrl.Debug("DataGroupCount的筛选条件为空，按默认值0来筛选");
                    searchCodition.DataGroupCount = 0;
                }
                searchCodition.IsSearchModulePixelCols = checkBox_ModulePixelCols.Checked;
                if (textBox_ModulePixelCols.Text != "")
                {
                    int modulePixelCols;
                    // int.TryParse leaves 0 on failure, so column and row counts treat non-numeric
                    // text as 0 just as the data group count does; each box starts with the text
                    // "0".
                    int.TryParse(textBox_ModulePixelCols.Text, out modulePixelCols);
                    searchCodition.ModulePixelCols = modulePixelCols;
                }
                else
                {
                    SystemLogCtrl.Debug("ModulePixelCols的筛选条件为空，按默认值0来筛选");
                    searchCodition.ModulePixelCols = 0;
                }
                searchCodition.IsSearchModulePixelRows = checkBox_ModulePixelRows.Checked;
                if (textBox_ModulePixelRows.Text != "")
                {
                    int modulePixelRows;
                    int.TryParse(textBox_ModulePixelRows.Text, out modulePixelRows);
                    searchCodition.ModulePixelRows = modulePixelRows;
                }
                else
                {
                    SystemLogCtrl.Debug("ModulePixelRows的筛选条件为空，按默认值0来筛选");
                    searchCodition.ModulePixelRows = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// 根据用户选择加载绘制箱体的连接线和序列号
        /// </summary>
        private void LoadLedPointInfo()
        {
            // Any exception while building or loading the drawing clears ledPointGrid and is
            // logged instead of reaching the caller.
            try
            {
                int firstselectindex = 0;
                int succeedbeginindex = 0;
                //根据用户选择来确定绘制哪一个LED，暂定为多选的情况下，默认绘制多选中的第一个LED
                List<LEDModuleProperty> moduleList ;
                // With no selected row the drawing is hidden, and the module drawn last stays
                // stored in _selectModuleProperty.
                if (!GetSelectModuleInfo(out moduleList))
                {
                    ledPointGrid.Hide();
                    return;
                }
                ledPointGrid.Show();
                if ((moduleList != null) && (moduleList.Count > 0))
                {
                    //多选的情况下默认绘制多选中的第一个LED
                    if (moduleList.Count > 1)
                        firstselectindex = 0;
                    _selectModuleProperty = moduleList[firstselectindex];
                    // The count starts at the table's total point count and is lowered below for
                    // each pair that is skipped.
                    succeedbeginindex = moduleList[firstselectindex].TotalPointInTable;
                    List<Point> pointDatSources = new List<Point>();
                    // PointTableData is read as X,Y pairs: entries 0 and 1 give the first point,
                    // entries 2 and 3 the second. With a total of 6, twelve entries and one
                    // 255,255 pair, five points are drawn and 5 is passed on as the count.
                    for (int j = 0; j < moduleList[firstselectindex].PointTableData.Length; j += 2 )
                    {
                        Point tempoint;tempoint = new Point();
                        tempoint.X =  moduleList[firstselectindex].PointTableData[j];
                        tempoint.Y = moduleList[firstselectindex].PointTableData[j + 1];
                        //如果是255 255 则认为是无效点：1，在总点数要减一操作2，不计入绘制列表
                        if ((tempoint.X == 0xff) && (tempoint.Y == 0xff))
                        {
                            succeedbeginindex--;
                            continue;
                        }
                        pointDatSources.Add(tempoint);
                    }
                    ledPointGrid.IsStaticDistribute = true;
                    // The grid is laid out from the module's pixel columns and rows, its scan type
                    // as an integer and the number of valid points.
                    ledPointGrid.SetLedPointInfo(moduleList[firstselectindex].ModulePixelCols,
                    moduleList[firstselectindex].ModulePixelRows, (int)moduleList[firstselectindex].ScanType, succeedbeginindex);
                    List<Point> pointScanFrist;
                    // CommonCaculator works out the first point of each scan from the same module;
                    // these go to LoadAllDistribution along with the wiring points.
                    CommonCaculator.CaculateFirstPointPerScan(_selectModuleProperty, out pointScanFrist);
                    ledPointGrid.LoadAllDistribution(pointDatSources, pointScanFrist);
                    // The rescale is run directly because the drawn module has changed, which can
                    // change the cell size even when the control has not been resized.
                    UC_Module_SizeChanged(null, null);
                }
                else
                {
                    ledPointGrid.Clear();
                }
            }
            catch (Exception ex)
            {
                ledPointGrid.Clear();
                SystemLogCtrl.Error("绘制灯板走线失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 获得界面显示信息对应的语言信息
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        private string GetLanguageInfo(string mark)
        {
            // Keys are looked up lower-cased, so keys in the resource must be lower case to match;
            // a null table or a missing key returns an empty string.
            if (_infoTable != null && _infoTable.Contains(mark.ToLower()))
            {
                return (string)_infoTable[mark.ToLower()];
            }
            else
            {
                return "";
            }
        }

        #endregion
        #region 事件处理

        /// <summary>
        /// 对该控件的初始化，需要初始化GridView，初始化下拉列表；按照各个搜索条件的各个选项来从数据库中获得灯板的原始信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_Module_Load(object sender, EventArgs e)
        {
            // The combo boxes are filled before any refresh, since GetSearchCodition parses their
            // SelectedIndex.
            InitiComboBox();
            InitiDataGridView();
            // Ticking All checks every condition box, and their handlers enable the matching
            // inputs; checking the show-all radio afterwards runs EnabledCheckBox(false) and
            // RefreshModuleInfo, so the inputs end disabled and the grid lists every module. With
            // these two lines swapped, the inputs would end enabled.
            checkBox_All.Checked = true;
            radioButton_NoSearch.Checked = true;

            // The lists are built after the first refresh; checkBox_CustomSearch_CheckedChanged
            // walks them by index to restore each input's enabled state.
            _checkBoxList.Add(checkBox_DataDirectType);
            _checkBoxList.Add(checkBox_DriverChipType);
            _checkBoxList.Add(checkBox_ScanType);
            _checkBoxList.Add(checkBox_DecType);
            _checkBoxList.Add(checkBox_OEPolarity);
            _checkBoxList.Add(checkBox_ModulePixelCols);
            _checkBoxList.Add(checkBox_ModulePixelRows);

            _comBoxList.Add(comboBox_DataDirectType);
            _comBoxList.Add(comboBox_DriverChipType);
            _comBoxList.Add(comboBox_ScanType);
            _comBoxList.Add(comboBox_DecType);
            _comBoxList.Add(comboBox_OEPolarity);
        }

        /// <summary>
        /// 按条件搜索索灯板时，筛选条件可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Search_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers fire on each switch, so each acts only for the button being
            // checked. No search runs here; the list changes when the search button is clicked. If
            // All is already ticked, setting it again raises no event, so conditions unticked
            // earlier stay unticked.
            if (radioButton_Search.Checked)
            {
                EnabledCheckBox(true);
                checkBox_All.Checked = true;
            }
        }

        /// <summary>
        /// 显示全部灯板信息，筛选条件不可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_NoSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_NoSearch.Checked)
            {
                EnabledCheckBox(false);
                // Switching to show-all reloads at once, unlike the search radio.
                RefreshModuleInfo();
            }
        }

        /// <summary>
        /// 允许筛选条件
        /// </summary>
        /// <param name="enabled"></param>
        private void EnabledCheckBox(bool enabled)
        {
            // Enables or disables every search input together, whatever the ticks on the condition
            // boxes; the custom-search handler restores the state of each input afterwards from
            // those ticks.
            checkBox_All.Enabled = enabled;
            checkBox_DataDirectType.Enabled = enabled;
            checkBox_DriverChipType.Enabled = enabled;
            checkBox_ScanType.Enabled = enabled;
            checkBox_DecType.Enabled = enabled;
            checkBox_OEPolarity.Enabled = enabled;
            checkBox_DataGroup.Enabled = enabled;
            checkBox_ModulePixelCols.Enabled = enabled;
            checkBox_ModulePixelRows.Enabled = enabled;

            comboBox_DataDirectType.Enabled = enabled;
            comboBox_DriverChipType.Enabled = enabled;
            comboBox_ScanType.Enabled = enabled;
            comboBox_DecType.Enabled = enabled;
            comboBox_OEPolarity.Enabled = enabled;
            textBox_DataGroup.Enabled = enabled;
            textBox_ModulePixelCols.Enabled = enabled;
            textBox_ModulePixelRows.Enabled = enabled;
            button_Search.Enabled = enabled;
        }

        /// <summary>
        /// 将搜索条件硬性启用或者禁用，点击全选按键后启用
        /// </summary>
        /// <param name="enabled"></param>
        private void CheckedCheckBox(bool enabled)
        {
            // Each assignment raises that box's own handler, which enables or disables its combo
            // or text box, but only for boxes whose value actually changes.
            checkBox_DataDirectType.Checked = enabled;
            checkBox_DriverChipType.Checked = enabled;
            checkBox_ScanType.Checked = enabled;
            checkBox_DecType.Checked = enabled;
            checkBox_OEPolarity.Checked = enabled;
            checkBox_DataGroup.Checked = enabled;
            checkBox_ModulePixelCols.Checked = enabled;
            checkBox_ModulePixelRows.Checked = enabled;
        }

        /// <summary>
        /// 选择所有条件，显示全部属性，对应与全部条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_All_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches tick or untick all eight condition boxes to match All.
            if (checkBox_All.Checked == true)
            {
                CheckedCheckBox(true);
            }
            else
            {
                CheckedCheckBox(false);
            }
        }

        /// <summary>
        /// 为具体约束对对应的可用操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_DataDirectType_CheckedChanged(object sender, EventArgs e)
        {
            // Each condition handler ties its input's Enabled state to its tick; the handlers for
            // the other conditions below follow the same pattern.
            if (checkBox_DataDirectType.Checked)
            {
                comboBox_DataDirectType.Enabled = true;
            }
            else
            {
                comboBox_DataDirectType.Enabled = false;
            }
        }

        private void checkBox_DriverChipType_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DriverChipType.Checked)
            {
                comboBox_DriverChipType.Enabled = true;
            }
            else
            {
                comboBox_DriverChipType.Enabled = false;
            }
        }

        private void checkBox_ScanType_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ScanType.Checked)
            {
                comboBox_ScanType.Enabled = true;
            }
            else
            {
                comboBox_ScanType.Enabled = false;
            }
        }

        private void checkBox_DecType_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DecType.Checked)
            {
                comboBox_DecType.Enabled = true;
            }
            else
            {
                comboBox_DecType.Enabled = false;
            }
        }

        private void checkBox_OEPolarity_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_OEPolarity.Checked)
            {
                comboBox_OEPolarity.Enabled = true;
            }
            else
            {
                comboBox_OEPolarity.Enabled = false;
            }
        }

        private void checkBox_DataGroup_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBox_DataGroup.Checked)
            {
                textBox_DataGroup.Enabled = true;
            }
            else
            {
                textBox_DataGroup.Enabled = false;
            }
        }

        private void checkBox_ModulePixelCols_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ModulePixelCols.Checked)
            {
                textBox_ModulePixelCols.Enabled=true;
            }
            else
            {
                textBox_ModulePixelCols.Enabled = false;
            }
        }

        private void checkBox_ModulePixelRows_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ModulePixelRows.Checked)
            {
                textBox_ModulePixelRows.Enabled = true;
            }
            else
            {
                textBox_ModulePixelRows.Enabled = false;
            }
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            // The search button reuses the shared reload path, which reads the current conditions
            // through GetSearchCodition.
            RefreshModuleInfo();
        }

        /// <summary>
        /// 阻止box控件删除灯板信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_ModuleInfo_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Rows leave the grid only through RemoveSelectModule, which also deletes the database
            // records and related cabinets; without this, the Delete key would drop only the bound
            // row.
            e.Cancel = true;//阻止行被删除
        }

        /// <summary>
        /// 外部开发者可以自定义搜索,可以不调用按函数外部搜索,采用这种方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CustomSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Turning custom search on locks every search input and both radio buttons; the
            // RefreshModuleInfo at the end then empties the list and returns early, leaving the
            // CustomSearch setter to fill it.
            if (checkBox_CustomSearch.Checked)
            {
                EnabledCheckBox(false);
                radioButton_NoSearch.Enabled = false;
                radioButton_Search.Enabled = false;
                _bCustomSearch = true;
            }
            else
            {
                // Turning it off restores the inputs only under the search radio, using each
                // condition's tick to decide its input's state; under show-all they stay disabled.
                if (radioButton_Search.Checked)
                {
                    EnabledCheckBox(true);
                    for (int i = 0; i < _checkBoxList.Count; i++)
                    {
                        if (_checkBoxList[i].Checked)
                        {
                            _comBoxList[i].Enabled = true;
                        }
                        else
                        {
                            _comBoxList[i].Enabled = false;
                        }
                    }
                    if (checkBox_DataGroup.Checked)
                    {
                        textBox_DataGroup.Enabled = true;
                    }
                    else
                    {
                        textBox_DataGroup.Enabled = false;
                    }
                    if (checkBox_ModulePixelRows.Checked)
                    {
                        textBox_ModulePixelRows.Enabled = true;
                    }
                    else
                    {
                        textBox_ModulePixelRows.Enabled = false;
                    }
                    if (checkBox_ModulePixelCols.Checked)
                    {
                        textBox_ModulePixelCols.Enabled = true;
                    }
                    else
                    {
                        textBox_ModulePixelCols.Enabled = false;
                    }
                }

                radioButton_NoSearch.Enabled = true;
                radioButton_Search.Enabled = true;
                _bCustomSearch = false;
            }
            // With custom search off, this reloads from the radio and condition state just
            // restored.
            RefreshModuleInfo();
        }

        private void UC_Module_SizeChanged(object sender, EventArgs e)
        {
            // Nothing is scaled until LoadLedPointInfo has stored a module.
            if (_selectModuleProperty == null)
                return;
            // Cell width is the panel width, less the grid's left panel and vertical scrollbar,
            // split over the module's pixel columns, with MiniPointWidth as the floor. If that
            // remainder is 460, a 16-column module gets 28, while a 32-column module computes 14
            // and is raised to 20. Cells are kept square.
            int newModuleWidth = (Panel.Width - (ledPointGrid.LeftPanelWidth + ledPointGrid.VScrollBarWidth)) / _selectModuleProperty.ModulePixelCols;
            if (newModuleWidth > MiniPointWidth)
                ledPointGrid.ModuleWidth = newModuleWidth;
            else
                ledPointGrid.ModuleWidth = MiniPointWidth;
            ledPointGrid.ModuleHeight = ledPointGrid.ModuleWidth;
            // The total size adds the grid's header panel and scrollbar back to the cell area in
            // each direction.
            int totalwidth = _selectModuleProperty.ModulePixelCols * ledPointGrid.ModuleWidth +
                ledPointGrid.LeftPanelWidth + ledPointGrid.VScrollBarWidth;
            int totalheight =  _selectModuleProperty.ModulePixelRows * ledPointGrid.ModuleHeight +
                ledPointGrid.TopPanelHeight + ledPointGrid.HScrolBarHeight;

         // A drawing smaller than the panel is shrunk to fit and centred, so a total width of 400
         // in a 506-pixel panel gives Left 53; a larger one takes the full panel width.
         if (totalwidth < Panel.Width)
         {
             ledPointGrid.Width = totalwidth;
             ledPointGrid.Left = (Panel.Width - totalwidth) / 2;
         }
         else
         {
             ledPointGrid.Width = Panel.Width;
         }

         // Height follows the same rule, centring vertically when there is room.
         if (totalheight < Panel.Height)
         {
             ledPointGrid.Height = totalheight;
             ledPointGrid.Top = (Panel.Height - totalheight) / 2;
         }
         else
         {
             ledPointGrid.Height = Panel.Height;
         }
        }

        /// <summary>
        /// 单击GridView某行中的属性来更新绘图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_ModuleInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1) //只处理点击在单元格上的事件
            {
                // Clicking a cell on the row already drawn does nothing; a click on another row
                // redraws. A selection changed with the keyboard does not raise this event, so it
                // does not redraw.
                if(this._currentRowIndex == this.DataGridView_ModuleInfo.CurrentRow.Index)
                    return;
                this._currentRowIndex = this.DataGridView_ModuleInfo.CurrentRow.Index;//{当前行索引}修改索引指引行变化统一
                LoadLedPointInfo();
            }
        }
        #endregion

    }
}
