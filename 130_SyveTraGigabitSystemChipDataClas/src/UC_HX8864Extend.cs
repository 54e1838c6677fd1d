/*
 * Edits the extended register set of an HX8864 RGB chip for a scan board in two views: a normal
 * panel of per-colour numeric fields and an expert grid of raw 16-bit hex registers. The
 * ScanBdProp setter clones the chip property into _extendProperty, which both views read and
 * write, and the getter copies it back into the stored board. Toggling modes harvests the view
 * being left before refreshing the other, and SaveDataParam harvests the active one. Sending
 * saves, serialises and posts the registers, then reports the result on the UI thread. ScanBdProp
 * must be set before the control loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 箱体扩展控件
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_HX8864Extend : UC_ChipExtendBase
    {
        #region 成员变量

        /// <summary>
        /// 寄存器列表表头
        /// </summary>
        private string[] _strRegistor = new string[4] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// 箱体扩展属性
        /// </summary>
        private ChipHX8864RGBVExtendProperty _extendProperty;

        /// <summary>
        /// 高级模式  升级到  普通模式  时  为True
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 面板复位
        /// </summary>
        private bool _isInitUI = false;

        /// <summary>
        /// 箱体信息
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        #endregion

        #region 控件

        /// <summary>
        /// Designer container; Dispose releases it only when it has been created.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Current gain editor placed below the normal panel; both views read and write the red,
        /// green and blue gains through it, and the expert panel covers it when visible.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private CrystalButton crystalButton_DefalutValue;
        private CrystalButton crystalButton_Send;
        private CrystalButton crystalButton_Advance;
        private Label labelR;
        private Label labelG;
        private Label labelB;
        private Label label_LowColorAjust;
        private NumericUpDown numUD_RLowGrayColorComp;
        private NumericUpDown numUD_GLowGrayColorComp;
        private NumericUpDown numUD_BLowGrayColorComp;
        private Label lb_LowGrayColorComp;
        private NumericUpDown numUD_RVanishingLevel;
        private NumericUpDown numUD_GVanishingLevel;
        private NumericUpDown numUD_BVanishingLevel;
        private Label label_ShadowEliminationLevel1;
        private Label lb_VanishingTime;
        private NumericUpDown numUD_RVanishingTime;
        private NumericUpDown numUD_GVanishingTime;
        private Label lb_FirstLineCompsLevel;
        private NumericUpDown numUD_RFirstLineCompsLevel;
        private NumericUpDown numUD_GFirstLineCompsLevel;
        private NumericUpDown numUD_BFirstLineCompsLevel;
        private Label lb_FirstLineCompsTime;
        private NumericUpDown numUD_RFirstLineCompsTime;
        private NumericUpDown numUD_GFirstLineCompsTime;
        private NumericUpDown numUD_BFirstLineCompsTime;
        /// <summary>
        /// Normal-mode panel holding every per-colour field; it is never hidden, and the expert
        /// panel is drawn over it instead.
        /// </summary>
        private Panel panel_Normal;
        private CheckBox checkBox_REnableCouplingToAdjust;
        private CheckBox checkBox_GEnableCouplingToAdjust;
        private CheckBox checkBox_BEnableCouplingToAdjust;
        private NumericUpDown numUD_RCouplingAdjust2;
        private NumericUpDown numUD_GCouplingAdjust2;
        private NumericUpDown numUD_BCouplingAdjust2;
        private Label label_CrossCouplingToAdjust;
        /// <summary>
        /// Single coupling optimisation 1 field; GetDataFromOrdinary writes its value to all three
        /// colours, and UpdateOrdinaryUI shows only the red value.
        /// </summary>
        private NumericUpDown numUD_CouplingAdjust1;
        private Label label_EnableCouplingToAdjust;
        /// <summary>
        /// Knee voltage selectors; the stored register value is the selected index (0 to 6), not
        /// the value carried by the list entry.
        /// </summary>
        private ComboBoxWithTooltip cb_GKneeVoltage;
        private ComboBoxWithTooltip cb_BKneeVoltage;
        private ComboBoxWithTooltip cb_RKneeVoltage;
        private Label lb_KneeVoltage;
        private NumericUpDown numUD_BLowGreyOrderOptModel;
        private NumericUpDown numUD_GLowGreyOrderOptModel;
        private NumericUpDown numUD_RLowGreyOrderOptModel;
        private Label lb_LowGreyOrderOptModel;
        private NumericUpDown numUD_BLowGreyOrderOpt2;
        private NumericUpDown numUD_GLowGreyOrderOpt2;
        private NumericUpDown numUD_RLowGreyOrderOpt2;
        private Label lb_LowGreyOrderOpt2;
        /// <summary>
        /// One enable box for low grey order optimisation 1, written to all three colours and shown
        /// from red.
        /// </summary>
        private CheckBox checkBox_LowGrayStar;
        /// <summary>
        /// Shared low grey order optimisation 1 value (range 0 to 3), written to all three colours
        /// and shown from red.
        /// </summary>
        private NumericUpDown numUD_LowGreyOrderOpt1;
        private Label lb_LowGreyOrderOpt1;
        private NumericUpDown numUD_RCouplingStartTime;
        private NumericUpDown numUD_GCouplingStartTime;
        private NumericUpDown numUD_BCouplingStartTime;
        private Label lb_CouplingStartTime;
        private CheckBox checkBox_REnableCouplingEnhan;
        private CheckBox checkBox_GEnableCouplingEnhan;
        private CheckBox checkBox_BEnableCouplingEnhan;
        private NumericUpDown numUD_RCouplingEnhan;
        private NumericUpDown numUD_GCouplingEnhan;
        private NumericUpDown numUD_BCouplingEnhan;
        private Label lb_CouplingEnhan;
        private Label lb_VanLevel;
        private Label lb_VanTime;
        private NumericUpDown numUD_BVanishingTime;
        private Label lb_FirstLineTime;
        private Label lb_FirstLineLevel;
        private Label lb_LGreyOrderOptModel;
        private Label lb_LGreyOrderOpt1;
        private Label lb_LGreyOrderOpt2;
        private Label lb_CoupAdjust1;
        private Label lb_CoupEnhan;
        private Label lb_CoupAdjust2;
        private Label lb_CoupStartTime;
        /// <summary>
        /// Expert grid with one row per register: a read-only index column and one hex column for
        /// each colour chip.
        /// </summary>
        private DataGridView dataGridView_RegistorList;
        /// <summary>
        /// Expert panel; it is added to Controls first, so it sits on top of the normal panel when
        /// both occupy the same place after load.
        /// </summary>
        private Panel panel_Expert;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_HX8864Extend()
        {
            // Tags the control with the chip type it edits; this is set before the child controls
            // are built.
            ChipType = Common.ChipType.ChipHX8864RGB;
            //初始化组件
            InitializeComponent();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 更新箱体属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Returns the stored board after pushing the current edits into its chip property, so
            // callers see the values last harvested by SaveDataParam or a mode switch.
            get
            {
                // Copies into the chip object the board already holds rather than replacing it, so
                // the returned board keeps its identity and its chip property is updated in place.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipHX8864RGBVExtendProperty);
                return _scanBoardProperty;
            }

            // Accepts a board and, when its chip property is the HX8864 extension type, takes a
            // private clone to edit; otherwise the previous _extendProperty stays in place.
            set
            {
                // Only the HX8864 extension type is cloned; any other chip property type leaves
                // _extendProperty untouched.
                if (value.ChipPropey is ChipHX8864RGBVExtendProperty)
                {
                    ChipHX8864RGBVExtendProperty extend = (ChipHX8864RGBVExtendProperty)value.ChipPropey;
                    // Editing a clone keeps UI changes off the caller's chip object until the
                    // getter copies them back.
                    _extendProperty = (ChipHX8864RGBVExtendProperty)extend.Clone();

                    //调整频率属性
                    value.GclkFreqP = _extendProperty.GclkFreqP;
                    // The board's clock frequency fields are overwritten from the chip property,
                    // so the chip's stored P, M and N win over whatever the board carried.
                    value.GclkFreqM = _extendProperty.GclkFreqM;
                    value.GclkFreqN = _extendProperty.GclkFreqN;
                }

                // Stores the caller's board by reference; later reads of scan type, sub-fields,
                // gray depth and frequencies come from this same object.
                _scanBoardProperty = value;
            }
        }

        
        #endregion

        #region 方法

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // The mode flag picks the source of truth: the normal-panel controls or the raw
            // register grid, never both.
            if (!_extendProperty.IsAdvancedMode)
            {
                // Normal mode: field values are written into the per-colour properties.
                GetDataFromOrdinary();
            }
            else
            {
                // Expert mode: each grid cell is parsed as hex straight into the register arrays.
                GetDataFromAdvance();
            }

            // The (byte) casts keep only the low 8 bits, so a scan type or sub-field count of 256
            // would be stored as 0.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
            _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;

            //频率
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            // The clock frequency triple is copied back from the board so the chip property
            // matches what the setter aligned.
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
        }

        /// <summary>
        /// Load order matters: headers are translated before the grid columns are built from them,
        /// the grid and knee voltage lists exist before UpDataMode fills them, and the mode shown
        /// comes from the stored flag.
        /// </summary>
        private void UC_HX8864Extend_Load(object sender, EventArgs e)
        {
            Translate();
            // Pushes the stored gains and step info into the gain editor before either view is
            // filled.
            InitCurrentGain();
            InitRegistorList();
            // Binds the knee voltage lists before UpDataMode may set their SelectedIndex.
            InitialUC();

            // _isClick is false during load, so no view is harvested; the chosen view is simply
            // filled from _extendProperty.
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The designer puts the expert panel beside the normal one; moving it onto the normal
            // panel's position lets it cover that area when visible.
            panel_Expert.Location = panel_Normal.Location;
            // Shrinks the control from its designer width of 1344 to 688, leaving just the width
            // of one view plus margin.
            this.Size = new Size(688, this.Size.Height);
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven so UpDataMode harvests values from the view being
            // left.
            _isClick = true;
            // Inverts the current mode; UpDataMode updates the flag at its end.
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Restores chip register defaults, then restamps the board-derived fields that the reset
        /// would otherwise leave at default values.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
            _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;

            //频率
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;

            // Panel visibility, not the stored flag, decides which view is refreshed; the mode
            // flag is set to match it.
            if (this.panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                // Only the visible view is refreshed here; the hidden one is refilled from
                // _extendProperty when the user switches to it.
                UpdateAdvanceUC();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // Sending also saves, so what is sent is whatever the active view shows at click time.
            SendRegData();
        }

        #region 高级模式

        /// <summary>
        /// Validates an edited register cell as hex in the range 0000 to FFFF and resets it to
        /// "0000" with an error box on failure.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //语言改造
            string str = string.Empty;

            int currRow = e.RowIndex;
            int currCol = e.ColumnIndex;

            // Fetches the localized error text, falling back to the built-in Chinese message when
            // the key is missing.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out str))
            {
                str = ("格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）");
            }

            try
            {
                // Base-16 parsing accepts up to eight hex digits; "10000" gives 65536 and fails
                // the range check, and "FFFFFFFF" parses as -1 and fails the lower bound.
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[currRow].Cells[currCol].Value.ToString(), 16);
                //格式错误
                if ((value < 0) || (value > 65535))
                {
                    //设置0000
                    dataGridView_RegistorList.Rows[currRow].Cells[currCol].Value = 0.ToString("X4");

                    //错误提示框
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                //设置0000
                dataGridView_RegistorList.Rows[currRow].Cells[currCol].Value = 0.ToString("X4");
                //错误提示框
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            //翻译寄存器列表
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);           
            // Each header keeps its built-in Chinese text when the language table has no entry for
            // the key.
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

        }

        /// <summary>
        /// 初始化电流
        /// </summary>
        private void InitCurrentGain()
        {
            // Nothing is pushed to the gain editor until a chip property has been supplied.
            if (_extendProperty == null)
            {
                return;
            }

            //电流
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            // The gain step info is assigned before the gains so the editor interprets them with
            // the chip's steps.
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 添加寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the usable width evenly over four columns with 5 pixels of slack each; for
            // example, a 661-pixel grid with 41-pixel row headers gives (661 - 41) / 4 - 5 = 150.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            
            //列表列
            dataGridView_RegistorList.Columns.Clear();

            //第一列
            DataGridViewTextBoxColumn registorIndex = new DataGridViewTextBoxColumn();
            registorIndex.Name = "RegistorIndex";
            registorIndex.HeaderText = _strRegistor[0];
            registorIndex.DataPropertyName = "RegistorIndex";
            registorIndex.ReadOnly = true;
            registorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndex.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndex);

            //第二列
            registorIndex = new DataGridViewTextBoxColumn();
            registorIndex.Name = "RedChipRegistor";
            registorIndex.HeaderText = _strRegistor[1];
            registorIndex.DataPropertyName = "RedChipRegistor";
            registorIndex.ReadOnly = true;
            registorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndex.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndex);

            //第三列
            registorIndex = new DataGridViewTextBoxColumn();
            registorIndex.Name = "GreenChipRegistor";
            registorIndex.HeaderText = _strRegistor[2];
            registorIndex.DataPropertyName = "GreenChipRegistor";
            registorIndex.ReadOnly = true;
            registorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndex.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndex);

            //第四列
            registorIndex = new DataGridViewTextBoxColumn();
            registorIndex.Name = "BlueChipRegistor";
            registorIndex.HeaderText = _strRegistor[3];
            registorIndex.DataPropertyName = "BlueChipRegistor";
            registorIndex.ReadOnly = true;
            registorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndex.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndex);

            //清理原有的数据
            dataGridView_RegistorList.Rows.Clear();

            //将作接收光标锁住
            dataGridView_RegistorList.TabStop = false;

            // Rows are added one per register, so the row count equals REG_LENGTH; UpdateAdvanceUC
            // and GetDataFromAdvance index rows on that basis.
            int idx = 0;
            // Builds exactly REG_LENGTH rows; the colour arrays must hold at least that many
            // entries.
            for (int row = 0; row < _extendProperty.REG_LENGTH; row++)
            {
                //添加行并初始化数据
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                // Fixed 30-pixel row height overrides the 23-pixel row template set in the
                // designer.
                dataGridViewRow.Height = 30;
                // Rows.Add returns the new row's index, which is used for the cell writes below.
                idx = dataGridView_RegistorList.Rows.Add(dataGridViewRow);
                // Register numbers shown start at 1, while array indexes start at 0.
                dataGridView_RegistorList.Rows[idx].Cells[0].Value = (row + 1).ToString();
                // Registers are shown as four uppercase hex digits, e.g. 300 becomes "012C".
                dataGridView_RegistorList.Rows[idx].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[row].ToString("X4");
                dataGridView_RegistorList.Rows[idx].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[row].ToString("X4");
                dataGridView_RegistorList.Rows[idx].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[row].ToString("X4");

                //设置权限
                dataGridView_RegistorList.Rows[idx].Cells[0].ReadOnly = true;
                // Cell flags mark the three colour cells writable and the index cell fixed; these
                // are the cells CellEndEdit validates and GetDataFromAdvance reads.
                dataGridView_RegistorList.Rows[idx].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[idx].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[idx].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        private void InitialUC()
        {
            // Each combo gets its own list instance; binding the same list object to all three
            // would make them share one position in the binding context and change together.
            cb_RKneeVoltage.DataSource = InitKneeVoltage();
            cb_GKneeVoltage.DataSource = InitKneeVoltage();
            cb_BKneeVoltage.DataSource = InitKneeVoltage();

            // The combos show each entry's Name text; the selection is read and written only by
            // index elsewhere.
            cb_GKneeVoltage.DisplayMember = cb_BKneeVoltage.DisplayMember = cb_RKneeVoltage.DisplayMember = "Name";
        }

        /// <summary>
        /// 初始化拐点电压
        /// </summary>
        /// <returns>拐点电压</returns>
        private List<ComboBoxDataSet> InitKneeVoltage()
        {
            // The entry order fixes the index that becomes InflectionPointVoltage: "0.2V" is index
            // 0 and "0.5V" is index 6.
            List<ComboBoxDataSet> comBoxDataSetList = new List<ComboBoxDataSet>();
            comBoxDataSetList.Add(new ComboBoxDataSet("0.2V", 0));
            comBoxDataSetList.Add(new ComboBoxDataSet("0.25V", 1));
            comBoxDataSetList.Add(new ComboBoxDataSet("0.3V", 2));
            comBoxDataSetList.Add(new ComboBoxDataSet("0.35V", 3));
            comBoxDataSetList.Add(new ComboBoxDataSet("0.4V", 4));
            comBoxDataSetList.Add(new ComboBoxDataSet("0.45V", 5));
            // This entry carries 7, but the register receives the combo index, which is 6 for this
            // entry.
            comBoxDataSetList.Add(new ComboBoxDataSet("0.5V", 7));

            // Returns a fresh list on each call so every combo gets its own data source.
            return comBoxDataSetList;
        }

        /// <summary>
        /// 进入升降级模式
        /// </summary>
        /// <param name="enable">使能</param>
        private void UpDataMode(bool enable)
        {
            // Raised while switching so the TextChanged handler leaves the button text alone while
            // this method sets it.
            _isInitUI = true;

            //语言改造
            string str = "";

            // enable true shows the expert grid; the button then offers the way back, so its text
            // names normal mode.
            if (enable)
            {
                // Showing the expert panel is enough to switch views, because it lies on top of
                // the normal panel and the gain editor.
                panel_Expert.Visible = true;

                //普通模式
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }

                // Button text names the mode the next click switches to.
                this.crystalButton_Advance.Text = str;

                //赋值
                if (_isClick)
                {
                    // Leaving normal mode for expert: the field values go into the register data
                    // before the grid is refilled, so the grid reflects unsaved edits.
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                // Reloads every grid cell from the register arrays.
                UpdateAdvanceUC();
            }
            else
            {
                // Hiding the expert panel uncovers the normal panel and gain editor underneath.
                panel_Expert.Visible = false;
                //语言改造
                //高级模式
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }

                this.crystalButton_Advance.Text = str;

                //赋值
                if (_isClick)
                {
                    // Leaving expert mode: grid cells are parsed back into the registers before
                    // the fields are refilled from them.
                    GetDataFromAdvance();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }

            // Stored last so SaveDataParam and later switches see the mode actually displayed.
            _extendProperty.IsAdvancedMode = enable;
            // Re-enables the TextChanged handler once both the text and view are consistent.
            _isInitUI = false;
        }

        /// <summary>
        /// 更新寄存器列表
        /// </summary>
        private void UpdateAdvanceUC()
        {

            // Assumes the grid still has REG_LENGTH rows built by InitRegistorList.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }

        /// <summary>
        /// 从高级模式获取数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            // Guards against use before the designer has created the grid.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Row i maps to register i in each colour array.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                // Cells hold hex strings in the "X4" format written by InitRegistorList and
                // UpdateAdvanceUC, or text accepted by CellEndEdit.
                DataGridViewRow DataRow = dataGridView_RegistorList.Rows[i];
                // Base-16 parse into 16 bits, e.g. "012C" gives 300.
                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(DataRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(DataRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(DataRow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新普通模式界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            //消影等级
            SetNumericUpDownControlValue(this.numUD_RVanishingLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            // Numeric values go through the shared helper for every field; only the combos and
            // check boxes are set directly.
            SetNumericUpDownControlValue(this.numUD_GVanishingLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numUD_BVanishingLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            //消影起始时间
            SetNumericUpDownControlValue(this.numUD_RVanishingTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numUD_GVanishingTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numUD_BVanishingTime, _extendProperty.BlueProperty.ShadowEliminationTime);
            
            //首行补偿时间
            SetNumericUpDownControlValue(this.numUD_RFirstLineCompsTime, _extendProperty.RedProperty.FirstLineCompensationTime);
            SetNumericUpDownControlValue(this.numUD_GFirstLineCompsTime, _extendProperty.GreenProperty.FirstLineCompensationTime);
            SetNumericUpDownControlValue(this.numUD_BFirstLineCompsTime, _extendProperty.BlueProperty.FirstLineCompensationTime);

            //首行补偿等级
            SetNumericUpDownControlValue(this.numUD_RFirstLineCompsLevel, _extendProperty.RedProperty.FirstLineCompensationLevel);
            SetNumericUpDownControlValue(this.numUD_GFirstLineCompsLevel, _extendProperty.GreenProperty.FirstLineCompensationLevel);
            SetNumericUpDownControlValue(this.numUD_BFirstLineCompsLevel, _extendProperty.BlueProperty.FirstLineCompensationLevel);

            //低灰色阶优化模式
            SetNumericUpDownControlValue(this.numUD_RLowGreyOrderOptModel, _extendProperty.RedProperty.LowGreyOrderOptModel);
            SetNumericUpDownControlValue(this.numUD_GLowGreyOrderOptModel, _extendProperty.GreenProperty.LowGreyOrderOptModel);
            SetNumericUpDownControlValue(this.numUD_BLowGreyOrderOptModel, _extendProperty.BlueProperty.LowGreyOrderOptModel);

            //低灰色阶优化1
            //RGB使能值一样
            SetNumericUpDownControlValue(this.numUD_LowGreyOrderOpt1, _extendProperty.RedProperty.LowGreyOrderOpt1);
            // The red enable stands for all three colours, since GetDataFromOrdinary writes one
            // box to every colour.
            this.checkBox_LowGrayStar.Checked = _extendProperty.RedProperty.LowGreyOrderOpt1Enable;

            //低灰色阶优化2
            SetNumericUpDownControlValue(this.numUD_RLowGreyOrderOpt2, _extendProperty.RedProperty.LowGreyOrderOpt2);
            SetNumericUpDownControlValue(this.numUD_GLowGreyOrderOpt2, _extendProperty.GreenProperty.LowGreyOrderOpt2);
            SetNumericUpDownControlValue(this.numUD_BLowGreyOrderOpt2, _extendProperty.BlueProperty.LowGreyOrderOpt2);

            //低灰偏色补偿
            SetNumericUpDownControlValue(this.numUD_RLowGrayColorComp, _extendProperty.RedProperty.LowGrayColorCompensation);
            SetNumericUpDownControlValue(this.numUD_GLowGrayColorComp, _extendProperty.GreenProperty.LowGrayColorCompensation);
            SetNumericUpDownControlValue(this.numUD_BLowGrayColorComp, _extendProperty.BlueProperty.LowGrayColorCompensation);

            //耦合优化1
            //RGB一致
            SetNumericUpDownControlValue(this.numUD_CouplingAdjust1, _extendProperty.RedProperty.CouplingOptimization1);

            //耦合起始时间控制
            SetNumericUpDownControlValue(this.numUD_RCouplingStartTime, _extendProperty.RedProperty.CouplingStartTime);
            SetNumericUpDownControlValue(this.numUD_GCouplingStartTime, _extendProperty.GreenProperty.CouplingStartTime);
            SetNumericUpDownControlValue(this.numUD_BCouplingStartTime, _extendProperty.BlueProperty.CouplingStartTime);

            //耦合优化2
            SetNumericUpDownControlValue(this.numUD_RCouplingAdjust2, _extendProperty.RedProperty.CouplingOptimization2);
            SetNumericUpDownControlValue(this.numUD_GCouplingAdjust2, _extendProperty.GreenProperty.CouplingOptimization2);
            SetNumericUpDownControlValue(this.numUD_BCouplingAdjust2, _extendProperty.BlueProperty.CouplingOptimization2);
            this.checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.CouplingOptimization2Enable;
            this.checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.CouplingOptimization2Enable;
            this.checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.CouplingOptimization2Enable;

            //耦合增强调节
            SetNumericUpDownControlValue(this.numUD_RCouplingEnhan, _extendProperty.RedProperty.CouplingEnhan);
            SetNumericUpDownControlValue(this.numUD_GCouplingEnhan, _extendProperty.GreenProperty.CouplingEnhan);
            SetNumericUpDownControlValue(this.numUD_BCouplingEnhan, _extendProperty.BlueProperty.CouplingEnhan);
            this.checkBox_REnableCouplingEnhan.Checked = _extendProperty.RedProperty.CouplingReguEnable;
            this.checkBox_GEnableCouplingEnhan.Checked = _extendProperty.GreenProperty.CouplingReguEnable;
            this.checkBox_BEnableCouplingEnhan.Checked = _extendProperty.BlueProperty.CouplingReguEnable;

            //拐点电压
            cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.InflectionPointVoltage;
            // SelectedIndex must be within 0 to 6 (the seven list entries); a larger stored value
            // is outside the combo's range.
            cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.InflectionPointVoltage;
            cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.InflectionPointVoltage;

            //电流
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 从普通模式更新数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
           //消影等级
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numUD_RVanishingLevel.Value;
            // Designer maxima of 1 to 63 keep every field value within byte range for these casts.
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numUD_GVanishingLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numUD_BVanishingLevel.Value;

            //消影起始时间
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numUD_RVanishingTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numUD_GVanishingTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numUD_BVanishingTime.Value;
            
            //首行补偿时间
            _extendProperty.RedProperty.FirstLineCompensationTime = (byte)numUD_RFirstLineCompsTime.Value;
            _extendProperty.GreenProperty.FirstLineCompensationTime = (byte)numUD_GFirstLineCompsTime.Value;
            _extendProperty.BlueProperty.FirstLineCompensationTime = (byte)numUD_BFirstLineCompsTime.Value;

            //首行补偿等级
            _extendProperty.RedProperty.FirstLineCompensationLevel = (byte)numUD_RFirstLineCompsLevel.Value;
            _extendProperty.GreenProperty.FirstLineCompensationLevel = (byte)numUD_GFirstLineCompsLevel.Value;
            _extendProperty.BlueProperty.FirstLineCompensationLevel = (byte)numUD_BFirstLineCompsLevel.Value;

            //低灰色阶优化模式
            _extendProperty.RedProperty.LowGreyOrderOptModel = (byte)numUD_RLowGreyOrderOptModel.Value;
            _extendProperty.GreenProperty.LowGreyOrderOptModel = (byte)numUD_GLowGreyOrderOptModel.Value;
            _extendProperty.BlueProperty.LowGreyOrderOptModel = (byte)numUD_BLowGreyOrderOptModel.Value;

            //低灰色阶优化1
            //RGB使能值一样
            _extendProperty.RedProperty.LowGreyOrderOpt1 = (byte)numUD_LowGreyOrderOpt1.Value;
            // One shared field feeds all three colours, so a round trip through this view
            // equalises green and blue to the shared value even if expert edits made them differ.
            _extendProperty.GreenProperty.LowGreyOrderOpt1 = (byte)numUD_LowGreyOrderOpt1.Value;
            _extendProperty.BlueProperty.LowGreyOrderOpt1 = (byte)numUD_LowGreyOrderOpt1.Value;
            _extendProperty.RedProperty.LowGreyOrderOpt1Enable = checkBox_LowGrayStar.Checked;
            _extendProperty.GreenProperty.LowGreyOrderOpt1Enable = checkBox_LowGrayStar.Checked;
            _extendProperty.BlueProperty.LowGreyOrderOpt1Enable = checkBox_LowGrayStar.Checked;

            //低灰色阶优化2
            _extendProperty.RedProperty.LowGreyOrderOpt2 = (byte)numUD_RLowGreyOrderOpt2.Value;
            _extendProperty.GreenProperty.LowGreyOrderOpt2 = (byte)numUD_GLowGreyOrderOpt2.Value;
            _extendProperty.BlueProperty.LowGreyOrderOpt2 = (byte)numUD_BLowGreyOrderOpt2.Value;

            //低灰偏色补偿
            _extendProperty.RedProperty.LowGrayColorCompensation = (byte)numUD_RLowGrayColorComp.Value;
            _extendProperty.GreenProperty.LowGrayColorCompensation = (byte)numUD_GLowGrayColorComp.Value;
            _extendProperty.BlueProperty.LowGrayColorCompensation = (byte)numUD_BLowGrayColorComp.Value;

            //耦合优化1
            //RGB一致
            _extendProperty.RedProperty.CouplingOptimization1 = (byte)numUD_CouplingAdjust1.Value;
            // Coupling optimisation 1 is forced equal for all colours from the single field,
            // matching UpdateOrdinaryUI, which shows only red.
            _extendProperty.GreenProperty.CouplingOptimization1 = (byte)numUD_CouplingAdjust1.Value;
            _extendProperty.BlueProperty.CouplingOptimization1 = (byte)numUD_CouplingAdjust1.Value;

            //耦合起始时间控制
            _extendProperty.RedProperty.CouplingStartTime = (byte)numUD_RCouplingStartTime.Value;
            _extendProperty.GreenProperty.CouplingStartTime = (byte)numUD_GCouplingStartTime.Value;
            _extendProperty.BlueProperty.CouplingStartTime = (byte)numUD_BCouplingStartTime.Value;

            //耦合优化2
            _extendProperty.RedProperty.CouplingOptimization2 = (byte)numUD_RCouplingAdjust2.Value;
            _extendProperty.GreenProperty.CouplingOptimization2 = (byte)numUD_GCouplingAdjust2.Value;
            _extendProperty.BlueProperty.CouplingOptimization2 = (byte)numUD_BCouplingAdjust2.Value;
            _extendProperty.RedProperty.CouplingOptimization2Enable = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.CouplingOptimization2Enable = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.CouplingOptimization2Enable = checkBox_BEnableCouplingToAdjust.Checked;

            //耦合增强调节
            _extendProperty.RedProperty.CouplingEnhan = (byte)numUD_RCouplingEnhan.Value;
            _extendProperty.GreenProperty.CouplingEnhan = (byte)numUD_GCouplingEnhan.Value;
            _extendProperty.BlueProperty.CouplingEnhan = (byte)numUD_BCouplingEnhan.Value;
            _extendProperty.RedProperty.CouplingReguEnable = checkBox_REnableCouplingEnhan.Checked;
            _extendProperty.GreenProperty.CouplingReguEnable = checkBox_GEnableCouplingEnhan.Checked;
            _extendProperty.BlueProperty.CouplingReguEnable = checkBox_BEnableCouplingEnhan.Checked;

            //拐点电压
            _extendProperty.RedProperty.InflectionPointVoltage = (byte)cb_RKneeVoltage.SelectedIndex;
            // With no selection SelectedIndex is -1, and the unchecked cast stores 255.
            _extendProperty.GreenProperty.InflectionPointVoltage = (byte)cb_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.InflectionPointVoltage = (byte)cb_BKneeVoltage.SelectedIndex;

            //电流
            int red, green, blue;
            // Gains come back from the gain editor as ints through out parameters and are stored
            // unchanged.
            this.uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
        }

        /// <summary>
        /// 下发寄存器
        /// </summary>
        private void SendRegData()
        {
            // No property means nothing has been supplied to send, so the click does nothing.
            if (_extendProperty == null)
            {
                return;
            }
            
            // Harvests the active view first so the serialised bytes match what is on screen.
            SaveDataParam();

            // Serialises the register group; a null result aborts without a message.
            byte[] registorBytes =_extendProperty.GetSpecialGroupBytes();
            if (registorBytes == null)
            {
                return;
            }

            // The tag string is what CompleteRequestDealing matches to show the success box for
            // this send.
            this.SendRegDataToHW(0x1B000000u, registorBytes, "SendRegistorDataToHW");
            
        }

        /// <summary>
        /// 请求包处理完成
        /// </summary>
        /// <remarks>
        /// 1.如果非0则提示通信故障
        /// <para>2.具体的错误事件可在各个扩展中自行实现</para>
        /// </remarks>
        /// <param name="sender">CompleteRequestDealing触发者对象</param>
        /// <param name="e">事件参数</param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can arrive off the UI thread; the handler re-invokes itself on the
            // control's thread, where InvokeRequired is false.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestDealing);       
                this.Invoke(callback, new object[] { sender, e });
            }
            else
            {
                 //语言改造
                //反复下发，之前发送失败的通讯日志也会显示，这里加发送成功提示
                string str = string.Empty;

                //是否发送成功
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.NoError && e.Request.PackResult == PackageResults.ok)
                {
                    // Success needs a zero ack, no communication error and a good package; the
                    // success box appears only for requests tagged by SendRegData.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        //"发送成功！"
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                        {
                            str = ("发送成功！");
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                //发送失败
                else
                {
                    //"发送失败！"
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        // Any failing request shows the failure box, whatever its tag.
                        str = ("发送失败！");
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }
        #endregion

        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // Runs only when the text changes outside UpDataMode, for example through translation,
            // and re-applies the label that fits the current view.
            if (!_isInitUI)
            {
                //语言改造
                //高级模式
                string str = ("高级模式");
                // Visibility of the expert panel decides the label: in expert view the button
                // offers normal mode.
                if (this.panel_Expert.Visible)
                {
                    //普通模式
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                    {
                        str = ("普通模式");
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                    {
                        str = ("高级模式");
                    }
                }
                this.crystalButton_Advance.Text = str;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_DefalutValue = new CrystalButton();
            this.crystalButton_Send = new CrystalButton();
            this.crystalButton_Advance = new CrystalButton();
            this.labelR = new Label();
            this.labelG = new Label();
            this.labelB = new Label();
            this.label_LowColorAjust = new Label();
            this.numUD_RLowGrayColorComp = new NumericUpDown();
            this.numUD_GLowGrayColorComp = new NumericUpDown();
            this.numUD_BLowGrayColorComp = new NumericUpDown();
            this.lb_LowGrayColorComp = new Label();
            this.numUD_RVanishingLevel = new NumericUpDown();
            this.numUD_GVanishingLevel = new NumericUpDown();
            this.numUD_BVanishingLevel = new NumericUpDown();
            this.label_ShadowEliminationLevel1 = new Label();
            this.lb_VanishingTime = new Label();
            this.numUD_RVanishingTime = new NumericUpDown();
            this.numUD_GVanishingTime = new NumericUpDown();
            this.numUD_BVanishingTime = new NumericUpDown();
            this.lb_FirstLineCompsLevel = new Label();
            this.numUD_RFirstLineCompsLevel = new NumericUpDown();
            this.numUD_GFirstLineCompsLevel = new NumericUpDown();
            this.numUD_BFirstLineCompsLevel = new NumericUpDown();
            this.lb_FirstLineCompsTime = new Label();
            this.numUD_RFirstLineCompsTime = new NumericUpDown();
            this.numUD_GFirstLineCompsTime = new NumericUpDown();
            this.numUD_BFirstLineCompsTime = new NumericUpDown();
            this.panel_Normal = new Panel();
            this.lb_LGreyOrderOpt2 = new Label();
            this.lb_LGreyOrderOpt1 = new Label();
            this.lb_CoupAdjust1 = new Label();
            this.lb_LGreyOrderOptModel = new Label();
            this.lb_FirstLineLevel = new Label();
            this.lb_CoupEnhan = new Label();
            this.lb_CoupAdjust2 = new Label();
            this.lb_CoupStartTime = new Label();
            this.lb_FirstLineTime = new Label();
            this.lb_VanTime = new Label();
            this.lb_VanLevel = new Label();
            this.checkBox_REnableCouplingEnhan = new CheckBox();
            this.checkBox_GEnableCouplingEnhan = new CheckBox();
            this.checkBox_BEnableCouplingEnhan = new CheckBox();
            this.numUD_RCouplingEnhan = new NumericUpDown();
            this.numUD_GCouplingEnhan = new NumericUpDown();
            this.numUD_BCouplingEnhan = new NumericUpDown();
            this.lb_CouplingEnhan = new Label();
            this.numUD_RCouplingStartTime = new NumericUpDown();
            this.numUD_GCouplingStartTime = new NumericUpDown();
            this.numUD_BCouplingStartTime = new NumericUpDown();
            this.lb_CouplingStartTime = new Label();
            this.checkBox_LowGrayStar = new CheckBox();
            this.numUD_LowGreyOrderOpt1 = new NumericUpDown();
            this.lb_LowGreyOrderOpt1 = new Label();
            this.numUD_BLowGreyOrderOptModel = new NumericUpDown();
            this.numUD_GLowGreyOrderOptModel = new NumericUpDown();
            this.numUD_RLowGreyOrderOptModel = new NumericUpDown();
            this.lb_LowGreyOrderOptModel = new Label();
            this.numUD_BLowGreyOrderOpt2 = new NumericUpDown();
            this.numUD_GLowGreyOrderOpt2 = new NumericUpDown();
            this.numUD_RLowGreyOrderOpt2 = new NumericUpDown();
            this.lb_LowGreyOrderOpt2 = new Label();
            this.cb_GKneeVoltage = new ComboBoxWithTooltip();
            this.cb_BKneeVoltage = new ComboBoxWithTooltip();
            this.cb_RKneeVoltage = new ComboBoxWithTooltip();
            this.lb_KneeVoltage = new Label();
            this.checkBox_REnableCouplingToAdjust = new CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new CheckBox();
            this.numUD_RCouplingAdjust2 = new NumericUpDown();
            this.numUD_GCouplingAdjust2 = new NumericUpDown();
            this.numUD_BCouplingAdjust2 = new NumericUpDown();
            this.label_CrossCouplingToAdjust = new Label();
            this.numUD_CouplingAdjust1 = new NumericUpDown();
            this.label_EnableCouplingToAdjust = new Label();
            this.dataGridView_RegistorList = new DataGridView();
            this.panel_Expert = new Panel();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            ((ISupportInitialize)(this.numUD_RLowGrayColorComp)).BeginInit();
            ((ISupportInitialize)(this.numUD_GLowGrayColorComp)).BeginInit();
            ((ISupportInitialize)(this.numUD_BLowGrayColorComp)).BeginInit();
            ((ISupportInitialize)(this.numUD_RVanishingLevel)).BeginInit();
            ((ISupportInitialize)(this.numUD_GVanishingLevel)).BeginInit();
            ((ISupportInitialize)(this.numUD_BVanishingLevel)).BeginInit();
            ((ISupportInitialize)(this.numUD_RVanishingTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_GVanishingTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_BVanishingTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_RFirstLineCompsLevel)).BeginInit();
            ((ISupportInitialize)(this.numUD_GFirstLineCompsLevel)).BeginInit();
            ((ISupportInitialize)(this.numUD_BFirstLineCompsLevel)).BeginInit();
            ((ISupportInitialize)(this.numUD_RFirstLineCompsTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_GFirstLineCompsTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_BFirstLineCompsTime)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((ISupportInitialize)(this.numUD_RCouplingEnhan)).BeginInit();
            ((ISupportInitialize)(this.numUD_GCouplingEnhan)).BeginInit();
            ((ISupportInitialize)(this.numUD_BCouplingEnhan)).BeginInit();
            ((ISupportInitialize)(this.numUD_RCouplingStartTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_GCouplingStartTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_BCouplingStartTime)).BeginInit();
            ((ISupportInitialize)(this.numUD_LowGreyOrderOpt1)).BeginInit();
            ((ISupportInitialize)(this.numUD_BLowGreyOrderOptModel)).BeginInit();
            ((ISupportInitialize)(this.numUD_GLowGreyOrderOptModel)).BeginInit();
            ((ISupportInitialize)(this.numUD_RLowGreyOrderOptModel)).BeginInit();
            ((ISupportInitialize)(this.numUD_BLowGreyOrderOpt2)).BeginInit();
            ((ISupportInitialize)(this.numUD_GLowGreyOrderOpt2)).BeginInit();
            ((ISupportInitialize)(this.numUD_RLowGreyOrderOpt2)).BeginInit();
            ((ISupportInitialize)(this.numUD_RCouplingAdjust2)).BeginInit();
            ((ISupportInitialize)(this.numUD_GCouplingAdjust2)).BeginInit();
            ((ISupportInitialize)(this.numUD_BCouplingAdjust2)).BeginInit();
            ((ISupportInitialize)(this.numUD_CouplingAdjust1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new Point(429, 614);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new Size(104, 31);
            this.crystalButton_DefalutValue.TabIndex = 283;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Send.ForeColor = Color.Black;
            this.crystalButton_Send.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new Point(563, 615);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new Size(89, 30);
            this.crystalButton_Send.TabIndex = 282;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = Color.Black;
            this.crystalButton_Advance.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new Point(6, 614);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new Size(103, 31);
            this.crystalButton_Advance.TabIndex = 281;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new EventHandler(this.crystalButton_Advance_Click);
            // 
            // labelR
            // 
            this.labelR.BackColor = Color.Red;
            this.labelR.Location = new Point(196, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = AnchorStyles.Top;
            this.labelG.BackColor = Color.LimeGreen;
            this.labelG.Location = new Point(348, 14);
            this.labelG.Name = "labelG";
            this.labelG.Size = new Size(29, 25);
            this.labelG.TabIndex = 214;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelB
            // 
            this.labelB.Anchor = AnchorStyles.Top;
            this.labelB.BackColor = Color.DodgerBlue;
            this.labelB.Location = new Point(498, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new Size(29, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_LowColorAjust
            // 
            this.label_LowColorAjust.AutoEllipsis = true;
            this.label_LowColorAjust.Location = new Point(16, 247);
            this.label_LowColorAjust.Name = "label_LowColorAjust";
            this.label_LowColorAjust.Size = new Size(106, 17);
            this.label_LowColorAjust.TabIndex = 478;
            this.label_LowColorAjust.Text = "低灰偏色补偿:";
            this.label_LowColorAjust.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numUD_RLowGrayColorComp
            // 
            this.numUD_RLowGrayColorComp.Location = new Point(180, 245);
            this.numUD_RLowGrayColorComp.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_RLowGrayColorComp.Name = "numUD_RLowGrayColorComp";
            this.numUD_RLowGrayColorComp.Size = new Size(67, 21);
            this.numUD_RLowGrayColorComp.TabIndex = 499;
            // 
            // numUD_GLowGrayColorComp
            // 
            this.numUD_GLowGrayColorComp.Location = new Point(333, 245);
            this.numUD_GLowGrayColorComp.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_GLowGrayColorComp.Name = "numUD_GLowGrayColorComp";
            this.numUD_GLowGrayColorComp.Size = new Size(67, 21);
            this.numUD_GLowGrayColorComp.TabIndex = 500;
            // 
            // numUD_BLowGrayColorComp
            // 
            this.numUD_BLowGrayColorComp.Location = new Point(484, 245);
            this.numUD_BLowGrayColorComp.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_BLowGrayColorComp.Name = "numUD_BLowGrayColorComp";
            this.numUD_BLowGrayColorComp.Size = new Size(67, 21);
            this.numUD_BLowGrayColorComp.TabIndex = 501;
            // 
            // lb_LowGrayColorComp
            // 
            this.lb_LowGrayColorComp.AutoSize = true;
            this.lb_LowGrayColorComp.Location = new Point(557, 249);
            this.lb_LowGrayColorComp.Name = "lb_LowGrayColorComp";
            this.lb_LowGrayColorComp.Size = new Size(53, 12);
            this.lb_LowGrayColorComp.TabIndex = 502;
            this.lb_LowGrayColorComp.Text = "（0~15）";
            // 
            // numUD_RVanishingLevel
            // 
            this.numUD_RVanishingLevel.Location = new Point(180, 54);
            this.numUD_RVanishingLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RVanishingLevel.Name = "numUD_RVanishingLevel";
            this.numUD_RVanishingLevel.Size = new Size(67, 21);
            this.numUD_RVanishingLevel.TabIndex = 506;
            this.numUD_RVanishingLevel.Value = new decimal(new int[] { 29, 0, 0, 0 });
            // 
            // numUD_GVanishingLevel
            // 
            this.numUD_GVanishingLevel.Location = new Point(333, 54);
            this.numUD_GVanishingLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GVanishingLevel.Name = "numUD_GVanishingLevel";
            this.numUD_GVanishingLevel.Size = new Size(67, 21);
            this.numUD_GVanishingLevel.TabIndex = 505;
            this.numUD_GVanishingLevel.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // numUD_BVanishingLevel
            // 
            this.numUD_BVanishingLevel.Location = new Point(484, 54);
            this.numUD_BVanishingLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BVanishingLevel.Name = "numUD_BVanishingLevel";
            this.numUD_BVanishingLevel.Size = new Size(67, 21);
            this.numUD_BVanishingLevel.TabIndex = 504;
            this.numUD_BVanishingLevel.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new Point(16, 56);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new Size(106, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 503;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // lb_VanishingTime
            // 
            this.lb_VanishingTime.Location = new Point(16, 83);
            this.lb_VanishingTime.Name = "lb_VanishingTime";
            this.lb_VanishingTime.Size = new Size(106, 17);
            this.lb_VanishingTime.TabIndex = 507;
            this.lb_VanishingTime.Text = "消影起始时间：";
            // 
            // numUD_RVanishingTime
            // 
            this.numUD_RVanishingTime.Location = new Point(180, 81);
            this.numUD_RVanishingTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_RVanishingTime.Name = "numUD_RVanishingTime";
            this.numUD_RVanishingTime.Size = new Size(67, 21);
            this.numUD_RVanishingTime.TabIndex = 508;
            this.numUD_RVanishingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_GVanishingTime
            // 
            this.numUD_GVanishingTime.Location = new Point(333, 81);
            this.numUD_GVanishingTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_GVanishingTime.Name = "numUD_GVanishingTime";
            this.numUD_GVanishingTime.Size = new Size(67, 21);
            this.numUD_GVanishingTime.TabIndex = 509;
            this.numUD_GVanishingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_BVanishingTime
            // 
            this.numUD_BVanishingTime.Location = new Point(484, 81);
            this.numUD_BVanishingTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_BVanishingTime.Name = "numUD_BVanishingTime";
            this.numUD_BVanishingTime.Size = new Size(67, 21);
            this.numUD_BVanishingTime.TabIndex = 510;
            this.numUD_BVanishingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lb_FirstLineCompsLevel
            // 
            this.lb_FirstLineCompsLevel.Location = new Point(16, 138);
            this.lb_FirstLineCompsLevel.Name = "lb_FirstLineCompsLevel";
            this.lb_FirstLineCompsLevel.Size = new Size(106, 17);
            this.lb_FirstLineCompsLevel.TabIndex = 511;
            this.lb_FirstLineCompsLevel.Text = "首行补偿等级：";
            // 
            // numUD_RFirstLineCompsLevel
            // 
            this.numUD_RFirstLineCompsLevel.Location = new Point(180, 136);
            this.numUD_RFirstLineCompsLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numUD_RFirstLineCompsLevel.Name = "numUD_RFirstLineCompsLevel";
            this.numUD_RFirstLineCompsLevel.Size = new Size(67, 21);
            this.numUD_RFirstLineCompsLevel.TabIndex = 514;
            this.numUD_RFirstLineCompsLevel.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GFirstLineCompsLevel
            // 
            this.numUD_GFirstLineCompsLevel.Location = new Point(333, 136);
            this.numUD_GFirstLineCompsLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numUD_GFirstLineCompsLevel.Name = "numUD_GFirstLineCompsLevel";
            this.numUD_GFirstLineCompsLevel.Size = new Size(67, 21);
            this.numUD_GFirstLineCompsLevel.TabIndex = 513;
            this.numUD_GFirstLineCompsLevel.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numUD_BFirstLineCompsLevel
            // 
            this.numUD_BFirstLineCompsLevel.Location = new Point(484, 136);
            this.numUD_BFirstLineCompsLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numUD_BFirstLineCompsLevel.Name = "numUD_BFirstLineCompsLevel";
            this.numUD_BFirstLineCompsLevel.Size = new Size(67, 21);
            this.numUD_BFirstLineCompsLevel.TabIndex = 512;
            this.numUD_BFirstLineCompsLevel.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lb_FirstLineCompsTime
            // 
            this.lb_FirstLineCompsTime.Location = new Point(16, 111);
            this.lb_FirstLineCompsTime.Name = "lb_FirstLineCompsTime";
            this.lb_FirstLineCompsTime.Size = new Size(106, 17);
            this.lb_FirstLineCompsTime.TabIndex = 515;
            this.lb_FirstLineCompsTime.Text = "首行补偿时间：";
            // 
            // numUD_RFirstLineCompsTime
            // 
            this.numUD_RFirstLineCompsTime.Location = new Point(180, 109);
            this.numUD_RFirstLineCompsTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RFirstLineCompsTime.Name = "numUD_RFirstLineCompsTime";
            this.numUD_RFirstLineCompsTime.Size = new Size(67, 21);
            this.numUD_RFirstLineCompsTime.TabIndex = 516;
            this.numUD_RFirstLineCompsTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numUD_GFirstLineCompsTime
            // 
            this.numUD_GFirstLineCompsTime.Location = new Point(333, 109);
            this.numUD_GFirstLineCompsTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GFirstLineCompsTime.Name = "numUD_GFirstLineCompsTime";
            this.numUD_GFirstLineCompsTime.Size = new Size(67, 21);
            this.numUD_GFirstLineCompsTime.TabIndex = 517;
            this.numUD_GFirstLineCompsTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numUD_BFirstLineCompsTime
            // 
            this.numUD_BFirstLineCompsTime.Location = new Point(484, 109);
            this.numUD_BFirstLineCompsTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BFirstLineCompsTime.Name = "numUD_BFirstLineCompsTime";
            this.numUD_BFirstLineCompsTime.Size = new Size(67, 21);
            this.numUD_BFirstLineCompsTime.TabIndex = 518;
            this.numUD_BFirstLineCompsTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.lb_LGreyOrderOpt2);
            this.panel_Normal.Controls.Add(this.lb_LGreyOrderOpt1);
            this.panel_Normal.Controls.Add(this.lb_CoupAdjust1);
            this.panel_Normal.Controls.Add(this.lb_LGreyOrderOptModel);
            this.panel_Normal.Controls.Add(this.lb_FirstLineLevel);
            this.panel_Normal.Controls.Add(this.lb_CoupEnhan);
            this.panel_Normal.Controls.Add(this.lb_CoupAdjust2);
            this.panel_Normal.Controls.Add(this.lb_CoupStartTime);
            this.panel_Normal.Controls.Add(this.lb_FirstLineTime);
            this.panel_Normal.Controls.Add(this.lb_VanTime);
            this.panel_Normal.Controls.Add(this.lb_VanLevel);
            this.panel_Normal.Controls.Add(this.checkBox_REnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_GEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_BEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_RCouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_GCouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_BCouplingEnhan);
            this.panel_Normal.Controls.Add(this.lb_CouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_RCouplingStartTime);
            this.panel_Normal.Controls.Add(this.numUD_GCouplingStartTime);
            this.panel_Normal.Controls.Add(this.numUD_BCouplingStartTime);
            this.panel_Normal.Controls.Add(this.lb_CouplingStartTime);
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayStar);
            this.panel_Normal.Controls.Add(this.numUD_LowGreyOrderOpt1);
            this.panel_Normal.Controls.Add(this.lb_LowGreyOrderOpt1);
            this.panel_Normal.Controls.Add(this.numUD_BLowGreyOrderOptModel);
            this.panel_Normal.Controls.Add(this.numUD_GLowGreyOrderOptModel);
            this.panel_Normal.Controls.Add(this.numUD_RLowGreyOrderOptModel);
            this.panel_Normal.Controls.Add(this.lb_LowGreyOrderOptModel);
            this.panel_Normal.Controls.Add(this.numUD_BLowGreyOrderOpt2);
            this.panel_Normal.Controls.Add(this.numUD_GLowGreyOrderOpt2);
            this.panel_Normal.Controls.Add(this.numUD_RLowGreyOrderOpt2);
            this.panel_Normal.Controls.Add(this.lb_LowGreyOrderOpt2);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_KneeVoltage);
            this.panel_Normal.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numUD_RCouplingAdjust2);
            this.panel_Normal.Controls.Add(this.numUD_GCouplingAdjust2);
            this.panel_Normal.Controls.Add(this.numUD_BCouplingAdjust2);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numUD_CouplingAdjust1);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numUD_BFirstLineCompsTime);
            this.panel_Normal.Controls.Add(this.numUD_GFirstLineCompsTime);
            this.panel_Normal.Controls.Add(this.numUD_RFirstLineCompsTime);
            this.panel_Normal.Controls.Add(this.lb_FirstLineCompsTime);
            this.panel_Normal.Controls.Add(this.numUD_BFirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.numUD_GFirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.numUD_RFirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.lb_FirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.numUD_BVanishingTime);
            this.panel_Normal.Controls.Add(this.numUD_GVanishingTime);
            this.panel_Normal.Controls.Add(this.numUD_RVanishingTime);
            this.panel_Normal.Controls.Add(this.lb_VanishingTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numUD_BVanishingLevel);
            this.panel_Normal.Controls.Add(this.numUD_GVanishingLevel);
            this.panel_Normal.Controls.Add(this.numUD_RVanishingLevel);
            this.panel_Normal.Controls.Add(this.lb_LowGrayColorComp);
            this.panel_Normal.Controls.Add(this.numUD_BLowGrayColorComp);
            this.panel_Normal.Controls.Add(this.numUD_GLowGrayColorComp);
            this.panel_Normal.Controls.Add(this.numUD_RLowGrayColorComp);
            this.panel_Normal.Controls.Add(this.label_LowColorAjust);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new Point(6, 9);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new Size(658, 437);
            this.panel_Normal.TabIndex = 284;
            // 
            // lb_LGreyOrderOpt2
            // 
            this.lb_LGreyOrderOpt2.AutoSize = true;
            this.lb_LGreyOrderOpt2.Location = new Point(557, 222);
            this.lb_LGreyOrderOpt2.Name = "lb_LGreyOrderOpt2";
            this.lb_LGreyOrderOpt2.Size = new Size(47, 12);
            this.lb_LGreyOrderOpt2.TabIndex = 561;
            this.lb_LGreyOrderOpt2.Text = "（0~3）";
            // 
            // lb_LGreyOrderOpt1
            // 
            this.lb_LGreyOrderOpt1.AutoSize = true;
            this.lb_LGreyOrderOpt1.Location = new Point(252, 200);
            this.lb_LGreyOrderOpt1.Name = "lb_LGreyOrderOpt1";
            this.lb_LGreyOrderOpt1.Size = new Size(47, 12);
            this.lb_LGreyOrderOpt1.TabIndex = 561;
            this.lb_LGreyOrderOpt1.Text = "（0~3）";
            // 
            // lb_CoupAdjust1
            // 
            this.lb_CoupAdjust1.AutoSize = true;
            this.lb_CoupAdjust1.Location = new Point(252, 282);
            this.lb_CoupAdjust1.Name = "lb_CoupAdjust1";
            this.lb_CoupAdjust1.Size = new Size(47, 12);
            this.lb_CoupAdjust1.TabIndex = 561;
            this.lb_CoupAdjust1.Text = "（0~1）";
            // 
            // lb_LGreyOrderOptModel
            // 
            this.lb_LGreyOrderOptModel.AutoSize = true;
            this.lb_LGreyOrderOptModel.Location = new Point(556, 168);
            this.lb_LGreyOrderOptModel.Name = "lb_LGreyOrderOptModel";
            this.lb_LGreyOrderOptModel.Size = new Size(47, 12);
            this.lb_LGreyOrderOptModel.TabIndex = 561;
            this.lb_LGreyOrderOptModel.Text = "（0~1）";
            // 
            // lb_FirstLineLevel
            // 
            this.lb_FirstLineLevel.AutoSize = true;
            this.lb_FirstLineLevel.Location = new Point(555, 138);
            this.lb_FirstLineLevel.Name = "lb_FirstLineLevel";
            this.lb_FirstLineLevel.Size = new Size(53, 12);
            this.lb_FirstLineLevel.TabIndex = 561;
            this.lb_FirstLineLevel.Text = "（0~63）";
            // 
            // lb_CoupEnhan
            // 
            this.lb_CoupEnhan.AutoSize = true;
            this.lb_CoupEnhan.Location = new Point(602, 363);
            this.lb_CoupEnhan.Name = "lb_CoupEnhan";
            this.lb_CoupEnhan.Size = new Size(53, 12);
            this.lb_CoupEnhan.TabIndex = 561;
            this.lb_CoupEnhan.Text = "（0~31）";
            // 
            // lb_CoupAdjust2
            // 
            this.lb_CoupAdjust2.AutoSize = true;
            this.lb_CoupAdjust2.Location = new Point(602, 334);
            this.lb_CoupAdjust2.Name = "lb_CoupAdjust2";
            this.lb_CoupAdjust2.Size = new Size(53, 12);
            this.lb_CoupAdjust2.TabIndex = 561;
            this.lb_CoupAdjust2.Text = "（0~31）";
            // 
            // lb_CoupStartTime
            // 
            this.lb_CoupStartTime.AutoSize = true;
            this.lb_CoupStartTime.Location = new Point(555, 308);
            this.lb_CoupStartTime.Name = "lb_CoupStartTime";
            this.lb_CoupStartTime.Size = new Size(53, 12);
            this.lb_CoupStartTime.TabIndex = 561;
            this.lb_CoupStartTime.Text = "（0~31）";
            // 
            // lb_FirstLineTime
            // 
            this.lb_FirstLineTime.AutoSize = true;
            this.lb_FirstLineTime.Location = new Point(555, 111);
            this.lb_FirstLineTime.Name = "lb_FirstLineTime";
            this.lb_FirstLineTime.Size = new Size(53, 12);
            this.lb_FirstLineTime.TabIndex = 561;
            this.lb_FirstLineTime.Text = "（0~31）";
            // 
            // lb_VanTime
            // 
            this.lb_VanTime.AutoSize = true;
            this.lb_VanTime.Location = new Point(556, 83);
            this.lb_VanTime.Name = "lb_VanTime";
            this.lb_VanTime.Size = new Size(53, 12);
            this.lb_VanTime.TabIndex = 560;
            this.lb_VanTime.Text = "（0~15）";
            // 
            // lb_VanLevel
            // 
            this.lb_VanLevel.AutoSize = true;
            this.lb_VanLevel.Location = new Point(555, 56);
            this.lb_VanLevel.Name = "lb_VanLevel";
            this.lb_VanLevel.Size = new Size(53, 12);
            this.lb_VanLevel.TabIndex = 559;
            this.lb_VanLevel.Text = "（0~31）";
            // 
            // checkBox_REnableCouplingEnhan
            // 
            this.checkBox_REnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_REnableCouplingEnhan.Location = new Point(254, 361);
            this.checkBox_REnableCouplingEnhan.Name = "checkBox_REnableCouplingEnhan";
            this.checkBox_REnableCouplingEnhan.Size = new Size(49, 18);
            this.checkBox_REnableCouplingEnhan.TabIndex = 553;
            this.checkBox_REnableCouplingEnhan.Text = "启用";
            this.checkBox_REnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingEnhan
            // 
            this.checkBox_GEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_GEnableCouplingEnhan.Location = new Point(405, 361);
            this.checkBox_GEnableCouplingEnhan.Name = "checkBox_GEnableCouplingEnhan";
            this.checkBox_GEnableCouplingEnhan.Size = new Size(53, 18);
            this.checkBox_GEnableCouplingEnhan.TabIndex = 554;
            this.checkBox_GEnableCouplingEnhan.Text = "启用";
            this.checkBox_GEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingEnhan
            // 
            this.checkBox_BEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_BEnableCouplingEnhan.Location = new Point(557, 361);
            this.checkBox_BEnableCouplingEnhan.Name = "checkBox_BEnableCouplingEnhan";
            this.checkBox_BEnableCouplingEnhan.Size = new Size(59, 18);
            this.checkBox_BEnableCouplingEnhan.TabIndex = 555;
            this.checkBox_BEnableCouplingEnhan.Text = "启用";
            this.checkBox_BEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // numUD_RCouplingEnhan
            // 
            this.numUD_RCouplingEnhan.Location = new Point(180, 360);
            this.numUD_RCouplingEnhan.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RCouplingEnhan.Name = "numUD_RCouplingEnhan";
            this.numUD_RCouplingEnhan.Size = new Size(67, 21);
            this.numUD_RCouplingEnhan.TabIndex = 549;
            this.numUD_RCouplingEnhan.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GCouplingEnhan
            // 
            this.numUD_GCouplingEnhan.Location = new Point(333, 360);
            this.numUD_GCouplingEnhan.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GCouplingEnhan.Name = "numUD_GCouplingEnhan";
            this.numUD_GCouplingEnhan.Size = new Size(67, 21);
            this.numUD_GCouplingEnhan.TabIndex = 550;
            this.numUD_GCouplingEnhan.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_BCouplingEnhan
            // 
            this.numUD_BCouplingEnhan.Location = new Point(484, 360);
            this.numUD_BCouplingEnhan.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BCouplingEnhan.Name = "numUD_BCouplingEnhan";
            this.numUD_BCouplingEnhan.Size = new Size(67, 21);
            this.numUD_BCouplingEnhan.TabIndex = 551;
            this.numUD_BCouplingEnhan.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lb_CouplingEnhan
            // 
            this.lb_CouplingEnhan.Location = new Point(16, 362);
            this.lb_CouplingEnhan.Name = "lb_CouplingEnhan";
            this.lb_CouplingEnhan.Size = new Size(106, 17);
            this.lb_CouplingEnhan.TabIndex = 552;
            this.lb_CouplingEnhan.Text = "耦合增强调节：";
            // 
            // numUD_RCouplingStartTime
            // 
            this.numUD_RCouplingStartTime.Location = new Point(180, 303);
            this.numUD_RCouplingStartTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RCouplingStartTime.Name = "numUD_RCouplingStartTime";
            this.numUD_RCouplingStartTime.Size = new Size(67, 21);
            this.numUD_RCouplingStartTime.TabIndex = 545;
            this.numUD_RCouplingStartTime.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GCouplingStartTime
            // 
            this.numUD_GCouplingStartTime.Location = new Point(333, 303);
            this.numUD_GCouplingStartTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GCouplingStartTime.Name = "numUD_GCouplingStartTime";
            this.numUD_GCouplingStartTime.Size = new Size(67, 21);
            this.numUD_GCouplingStartTime.TabIndex = 546;
            this.numUD_GCouplingStartTime.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_BCouplingStartTime
            // 
            this.numUD_BCouplingStartTime.Location = new Point(484, 303);
            this.numUD_BCouplingStartTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BCouplingStartTime.Name = "numUD_BCouplingStartTime";
            this.numUD_BCouplingStartTime.Size = new Size(67, 21);
            this.numUD_BCouplingStartTime.TabIndex = 547;
            this.numUD_BCouplingStartTime.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lb_CouplingStartTime
            // 
            this.lb_CouplingStartTime.Location = new Point(16, 305);
            this.lb_CouplingStartTime.Name = "lb_CouplingStartTime";
            this.lb_CouplingStartTime.Size = new Size(106, 17);
            this.lb_CouplingStartTime.TabIndex = 548;
            this.lb_CouplingStartTime.Text = "耦合起始时间：";
            // 
            // checkBox_LowGrayStar
            // 
            this.checkBox_LowGrayStar.AutoEllipsis = true;
            this.checkBox_LowGrayStar.Location = new Point(302, 198);
            this.checkBox_LowGrayStar.Name = "checkBox_LowGrayStar";
            this.checkBox_LowGrayStar.Size = new Size(49, 18);
            this.checkBox_LowGrayStar.TabIndex = 544;
            this.checkBox_LowGrayStar.Text = "启用";
            this.checkBox_LowGrayStar.UseVisualStyleBackColor = true;
            // 
            // numUD_LowGreyOrderOpt1
            // 
            this.numUD_LowGreyOrderOpt1.Location = new Point(180, 193);
            this.numUD_LowGreyOrderOpt1.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_LowGreyOrderOpt1.Name = "numUD_LowGreyOrderOpt1";
            this.numUD_LowGreyOrderOpt1.Size = new Size(67, 21);
            this.numUD_LowGreyOrderOpt1.TabIndex = 542;
            this.numUD_LowGreyOrderOpt1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lb_LowGreyOrderOpt1
            // 
            this.lb_LowGreyOrderOpt1.Location = new Point(16, 195);
            this.lb_LowGreyOrderOpt1.Name = "lb_LowGreyOrderOpt1";
            this.lb_LowGreyOrderOpt1.Size = new Size(106, 17);
            this.lb_LowGreyOrderOpt1.TabIndex = 543;
            this.lb_LowGreyOrderOpt1.Text = "低灰色阶优化1：";
            // 
            // numUD_BLowGreyOrderOptModel
            // 
            this.numUD_BLowGreyOrderOptModel.Location = new Point(484, 166);
            this.numUD_BLowGreyOrderOptModel.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_BLowGreyOrderOptModel.Name = "numUD_BLowGreyOrderOptModel";
            this.numUD_BLowGreyOrderOptModel.Size = new Size(67, 21);
            this.numUD_BLowGreyOrderOptModel.TabIndex = 541;
            this.numUD_BLowGreyOrderOptModel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_GLowGreyOrderOptModel
            // 
            this.numUD_GLowGreyOrderOptModel.Location = new Point(333, 166);
            this.numUD_GLowGreyOrderOptModel.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_GLowGreyOrderOptModel.Name = "numUD_GLowGreyOrderOptModel";
            this.numUD_GLowGreyOrderOptModel.Size = new Size(67, 21);
            this.numUD_GLowGreyOrderOptModel.TabIndex = 540;
            this.numUD_GLowGreyOrderOptModel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_RLowGreyOrderOptModel
            // 
            this.numUD_RLowGreyOrderOptModel.Location = new Point(180, 166);
            this.numUD_RLowGreyOrderOptModel.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_RLowGreyOrderOptModel.Name = "numUD_RLowGreyOrderOptModel";
            this.numUD_RLowGreyOrderOptModel.Size = new Size(67, 21);
            this.numUD_RLowGreyOrderOptModel.TabIndex = 539;
            this.numUD_RLowGreyOrderOptModel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lb_LowGreyOrderOptModel
            // 
            this.lb_LowGreyOrderOptModel.Location = new Point(16, 168);
            this.lb_LowGreyOrderOptModel.Name = "lb_LowGreyOrderOptModel";
            this.lb_LowGreyOrderOptModel.Size = new Size(128, 17);
            this.lb_LowGreyOrderOptModel.TabIndex = 538;
            this.lb_LowGreyOrderOptModel.Text = "低灰色阶优化模式：";
            // 
            // numUD_BLowGreyOrderOpt2
            // 
            this.numUD_BLowGreyOrderOpt2.Location = new Point(484, 220);
            this.numUD_BLowGreyOrderOpt2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_BLowGreyOrderOpt2.Name = "numUD_BLowGreyOrderOpt2";
            this.numUD_BLowGreyOrderOpt2.Size = new Size(67, 21);
            this.numUD_BLowGreyOrderOpt2.TabIndex = 535;
            this.numUD_BLowGreyOrderOpt2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numUD_GLowGreyOrderOpt2
            // 
            this.numUD_GLowGreyOrderOpt2.Location = new Point(333, 220);
            this.numUD_GLowGreyOrderOpt2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_GLowGreyOrderOpt2.Name = "numUD_GLowGreyOrderOpt2";
            this.numUD_GLowGreyOrderOpt2.Size = new Size(67, 21);
            this.numUD_GLowGreyOrderOpt2.TabIndex = 536;
            this.numUD_GLowGreyOrderOpt2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numUD_RLowGreyOrderOpt2
            // 
            this.numUD_RLowGreyOrderOpt2.Location = new Point(180, 220);
            this.numUD_RLowGreyOrderOpt2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_RLowGreyOrderOpt2.Name = "numUD_RLowGreyOrderOpt2";
            this.numUD_RLowGreyOrderOpt2.Size = new Size(67, 21);
            this.numUD_RLowGreyOrderOpt2.TabIndex = 537;
            this.numUD_RLowGreyOrderOpt2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lb_LowGreyOrderOpt2
            // 
            this.lb_LowGreyOrderOpt2.Location = new Point(16, 222);
            this.lb_LowGreyOrderOpt2.Name = "lb_LowGreyOrderOpt2";
            this.lb_LowGreyOrderOpt2.Size = new Size(106, 17);
            this.lb_LowGreyOrderOpt2.TabIndex = 534;
            this.lb_LowGreyOrderOpt2.Text = "低灰色阶优化2：";
            // 
            // cb_GKneeVoltage
            // 
            this.cb_GKneeVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltage.FormattingEnabled = true;
            this.cb_GKneeVoltage.Location = new Point(333, 390);
            this.cb_GKneeVoltage.Name = "cb_GKneeVoltage";
            this.cb_GKneeVoltage.Size = new Size(67, 20);
            this.cb_GKneeVoltage.TabIndex = 532;
            // 
            // cb_BKneeVoltage
            // 
            this.cb_BKneeVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltage.FormattingEnabled = true;
            this.cb_BKneeVoltage.Location = new Point(484, 390);
            this.cb_BKneeVoltage.Name = "cb_BKneeVoltage";
            this.cb_BKneeVoltage.Size = new Size(67, 20);
            this.cb_BKneeVoltage.TabIndex = 533;
            // 
            // cb_RKneeVoltage
            // 
            this.cb_RKneeVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltage.FormattingEnabled = true;
            this.cb_RKneeVoltage.Location = new Point(180, 390);
            this.cb_RKneeVoltage.Name = "cb_RKneeVoltage";
            this.cb_RKneeVoltage.Size = new Size(67, 20);
            this.cb_RKneeVoltage.TabIndex = 531;
            // 
            // lb_KneeVoltage
            // 
            this.lb_KneeVoltage.Location = new Point(16, 392);
            this.lb_KneeVoltage.Name = "lb_KneeVoltage";
            this.lb_KneeVoltage.Size = new Size(106, 17);
            this.lb_KneeVoltage.TabIndex = 530;
            this.lb_KneeVoltage.Text = "输出拐点电压：";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new Point(254, 332);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new Size(49, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 525;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Location = new Point(405, 332);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new Size(53, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 526;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Location = new Point(557, 332);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new Size(59, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 527;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numUD_RCouplingAdjust2
            // 
            this.numUD_RCouplingAdjust2.Location = new Point(180, 331);
            this.numUD_RCouplingAdjust2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RCouplingAdjust2.Name = "numUD_RCouplingAdjust2";
            this.numUD_RCouplingAdjust2.Size = new Size(67, 21);
            this.numUD_RCouplingAdjust2.TabIndex = 520;
            this.numUD_RCouplingAdjust2.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GCouplingAdjust2
            // 
            this.numUD_GCouplingAdjust2.Location = new Point(333, 331);
            this.numUD_GCouplingAdjust2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GCouplingAdjust2.Name = "numUD_GCouplingAdjust2";
            this.numUD_GCouplingAdjust2.Size = new Size(67, 21);
            this.numUD_GCouplingAdjust2.TabIndex = 521;
            this.numUD_GCouplingAdjust2.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_BCouplingAdjust2
            // 
            this.numUD_BCouplingAdjust2.Location = new Point(484, 331);
            this.numUD_BCouplingAdjust2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BCouplingAdjust2.Name = "numUD_BCouplingAdjust2";
            this.numUD_BCouplingAdjust2.Size = new Size(67, 21);
            this.numUD_BCouplingAdjust2.TabIndex = 522;
            this.numUD_BCouplingAdjust2.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new Point(16, 277);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new Size(106, 17);
            this.label_CrossCouplingToAdjust.TabIndex = 519;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numUD_CouplingAdjust1
            // 
            this.numUD_CouplingAdjust1.Location = new Point(180, 275);
            this.numUD_CouplingAdjust1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_CouplingAdjust1.Name = "numUD_CouplingAdjust1";
            this.numUD_CouplingAdjust1.Size = new Size(67, 21);
            this.numUD_CouplingAdjust1.TabIndex = 523;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.Location = new Point(16, 333);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new Size(106, 17);
            this.label_EnableCouplingToAdjust.TabIndex = 524;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new Size(661, 592);
            this.dataGridView_RegistorList.TabIndex = 285;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new Point(675, 9);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new Size(661, 592);
            this.panel_Expert.TabIndex = 285;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new Point(3, 452);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new Size(661, 149);
            this.uC_ChipCurrentGain1.TabIndex = 280;
            // 
            // UC_HX8864Extend
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_HX8864Extend";
            this.Size = new Size(1344, 662);
            this.Load += new EventHandler(this.UC_HX8864Extend_Load);
            ((ISupportInitialize)(this.numUD_RLowGrayColorComp)).EndInit();
            ((ISupportInitialize)(this.numUD_GLowGrayColorComp)).EndInit();
            ((ISupportInitialize)(this.numUD_BLowGrayColorComp)).EndInit();
            ((ISupportInitialize)(this.numUD_RVanishingLevel)).EndInit();
            ((ISupportInitialize)(this.numUD_GVanishingLevel)).EndInit();
            ((ISupportInitialize)(this.numUD_BVanishingLevel)).EndInit();
            ((ISupportInitialize)(this.numUD_RVanishingTime)).EndInit();
            ((ISupportInitialize)(this.numUD_GVanishingTime)).EndInit();
            ((ISupportInitialize)(this.numUD_BVanishingTime)).EndInit();
            ((ISupportInitialize)(this.numUD_RFirstLineCompsLevel)).EndInit();
            ((ISupportInitialize)(this.numUD_GFirstLineCompsLevel)).EndInit();
            ((ISupportInitialize)(this.numUD_BFirstLineCompsLevel)).EndInit();
            ((ISupportInitialize)(this.numUD_RFirstLineCompsTime)).EndInit();
            ((ISupportInitialize)(this.numUD_GFirstLineCompsTime)).EndInit();
            ((ISupportInitialize)(this.numUD_BFirstLineCompsTime)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((ISupportInitialize)(this.numUD_RCouplingEnhan)).EndInit();
            ((ISupportInitialize)(this.numUD_GCouplingEnhan)).EndInit();
            ((ISupportInitialize)(this.numUD_BCouplingEnhan)).EndInit();
            ((ISupportInitialize)(this.numUD_RCouplingStartTime)).EndInit();
            ((ISupportInitialize)(this.numUD_GCouplingStartTime)).EndInit();
            ((ISupportInitialize)(this.numUD_BCouplingStartTime)).EndInit();
            ((ISupportInitialize)(this.numUD_LowGreyOrderOpt1)).EndInit();
            ((ISupportInitialize)(this.numUD_BLowGreyOrderOptModel)).EndInit();
            ((ISupportInitialize)(this.numUD_GLowGreyOrderOptModel)).EndInit();
            ((ISupportInitialize)(this.numUD_RLowGreyOrderOptModel)).EndInit();
            ((ISupportInitialize)(this.numUD_BLowGreyOrderOpt2)).EndInit();
            ((ISupportInitialize)(this.numUD_GLowGreyOrderOpt2)).EndInit();
            ((ISupportInitialize)(this.numUD_RLowGreyOrderOpt2)).EndInit();
            ((ISupportInitialize)(this.numUD_RCouplingAdjust2)).EndInit();
            ((ISupportInitialize)(this.numUD_GCouplingAdjust2)).EndInit();
            ((ISupportInitialize)(this.numUD_BCouplingAdjust2)).EndInit();
            ((ISupportInitialize)(this.numUD_CouplingAdjust1)).EndInit();
            ((ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
