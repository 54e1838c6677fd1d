/*
 * Edits the wiring of an LED module in one of two modes, point drawing (FullDraw) and cutting
 * (Cut), both held in one ModuleContext that the form shares with the drawing canvas. The
 * constructor keeps the incoming module property and hooks the canvas's draw events. Load prepares
 * both controllers, enters Cut mode and fills the controls. Switching modes exports the active
 * controller's module and hands its property to the other controller before rebuilding the UI.
 * UpdateUI detaches the control handlers while it writes values, so programmatic updates don't
 * re-enter it. Points go through the workspace draw controller, and a finished drawing opens the
 * save flow.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI.IrregularModule.Controller;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using SyveTra.GigabitSystem.UI.IrregularModule.View;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    public partial class FrmModuleDraw : Form
    {
        #region 变量定义

        #region 语言选项
        /// <summary>
        /// String table for this form, filled from the "FrmModuleDraw_String" section by
        /// UpdateLanguage. Every caption and message lookup falls back to a built-in Chinese text
        /// when a key is not found in it.
        /// </summary>
        private Hashtable _hsLangTable = null;

        /// <summary>
        /// Table read from the "ProtocolEnum_Interface" section of the proxy language file in
        /// UpdateLanguage.
        /// </summary>
        private Hashtable _hsProtocalTable = null;

        /// <summary>
        /// Kept so that the chip and decode views and the dialogs opened later get the same
        /// language files as the form.
        /// </summary>
        private string _langFileName = "";

        private string _proxyLangFileName = "";

        #endregion

        #region 数据库

        /// <summary>
        /// Database handed in by the constructor and exposed through ModuleCabinetDB.
        /// </summary>
        private ModuleCabinetDataBase _moduleCabinetDB = null;

        /// <summary>
        /// Plain get/set over the field; assigning it replaces the instance passed to the
        /// constructor.
        /// </summary>
        public ModuleCabinetDataBase ModuleCabinetDB
        {
            get { return _moduleCabinetDB; }
            set { _moduleCabinetDB = value; }
        }
        #endregion
        /// <summary>
        /// Shared state of the form: the current mode plus the draw and cut controllers. Load
        /// assigns it to the canvas, so both sides act on the same controllers.
        /// </summary>
        private ModuleContext _context = new ModuleContext();
        #endregion

        /// <summary>
        /// Stores the inputs before InitializeComponent, so the context already holds the module
        /// property when the canvas is created. The canvas gets this context only in Load.
        /// </summary>
        public FrmModuleDraw(ModuleCabinetDataBase moduleCabinetDB, LEDModuleProperty moduleProperty)
        {
            _moduleCabinetDB = moduleCabinetDB;
            // The context keeps the incoming property wrapped in an
            // OuterLEDModulePropertyCopyModel, and Load initialises both controllers from that
            // wrapper's ModuleProperty.
            _context.OuterLEDModuleProperty = new OuterLEDModulePropertyCopyModel(moduleProperty);
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            // Turns off automatic scaling for the canvas only, so its grid size is not rescaled
            // along with the form's font-based scaling.
            moduleDrawCanvas.AutoScaleMode = AutoScaleMode.None;

            // Clicks on the canvas in draw mode come back through these two events: one to place a
            // point, one to report the grid under the cursor.
            moduleDrawCanvas.WorkModeDraw.DrawOnePointEvent += drawOnePointEvent;
            moduleDrawCanvas.WorkModeDraw.CurrentGridChangedEvent += currentGridChangedEvent;

            moduleDrawCanvas.IsAutoZoom = false;
        }

        /// <summary>
        /// Shows the hovered grid as 1-based column,row. For example nColumn 0, nRow 4 gives
        /// "当前光标:1,5" when the table has no "CurrentGrid" entry. The designer layout starts this
        /// label hidden.
        /// </summary>
        private void currentGridChangedEvent(int nColumn, int nRow)
        {

            // Cut mode ignores cursor moves, so the label keeps its last draw-mode text.
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                string currentGrid = "";
                if (!CustomTransform.GetLanguageString("CurrentGrid", _hsLangTable, out currentGrid))
                {
                    currentGrid = "当前光标";
                }
                label_CusorStatus.Text = string.Format("{0}:{1},{2}", currentGrid, nColumn + 1, nRow + 1);
            }

            
        }

        /// <summary>
        /// Applies the language to the form's controls and loads the two string tables. Call it
        /// before the form is shown, because Load and UpdateUI read _hsLangTable and the stored
        /// file names. The method always returns true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            _proxyLangFileName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // 读取语言文件
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmModuleDraw_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);
            return true;
        }

        /// <summary>
        /// Builds new chip and decode views bound to comboBox_Chip and comboBox_Code for the given
        /// property. Language comes first, then the chip list, then each view's parameters. This
        /// runs after every mode switch, so the views always belong to the active controller's
        /// property.
        /// </summary>
        private void reInitChipDecodeView(LEDModuleProperty moduleProperty)
        {
            // Replaces the previous views. The handlers below always forward to whatever instance
            // these fields hold at the moment.
            _chipView = new View.ChipView(this, moduleProperty, comboBox_Chip);
            _decodeView = new View.DecodeView(this, moduleProperty, comboBox_Code);
            _chipView.UpdateLanguage(_langFileName, _proxyLangFileName);
            _decodeView.UpdateLanguage(_langFileName, _proxyLangFileName);
            _chipView.InitChipData();
            _chipView.InitParameters();
            _decodeView.InitParameters();
        }

        /// <summary>
        /// Detaches every value and text handler that writes into the model or calls UpdateUI. It
        /// must list the same handlers that registerControlsEventHandler attaches, otherwise a
        /// handler gets doubled or stays detached.
        /// </summary>
        private void unRegisterControlsEventHandler()
        {
            numericUpDown_ModuleSizeValueRow.ValueChanged -= numericUpDown_ModuleSizeValueRow_ValueChanged;
            numericUpDown_ModuleSizeValueColumn.ValueChanged -= numericUpDown_ModuleSizeValueColumn_ValueChanged;
            numericUpDown_DataGroupCnt.ValueChanged -= numericUpDown_DataGroupCnt_ValueChanged;
            comboBox_Chip.SelectedIndexChanged -= comboBox_Chip_SelectedIndexChanged;
            comboBox_Chip.TextUpdate -= comboBox_Chip_TextUpdate;
            comboBox_Chip.DropDownClosed -= comboBox_Chip_DropDownClosed;
            comboBox_Chip.TextChanged -= comboBox_Chip_TextChanged;
            comboBox_Chip.KeyDown -= comboBox_Chip_KeyDown;
            comboBox_Code.SelectedIndexChanged -= comboBox_Code_SelectedIndexChanged;
            comboBox_Code.TextUpdate -= comboBox_Code_TextUpdate;
            comboBox_Code.DropDownClosed -= comboBox_Code_DropDownClosed;
            comboBox_Code.TextChanged -= comboBox_Code_TextChanged;
            comboBox_Code.KeyDown -= comboBox_Code_KeyDown;
            numericUpDown_ScanType.ValueChanged -= numericUpDown_ScanType_ValueChanged;
        }

        /// <summary>
        /// Reattaches exactly the handlers removed above. UpdateUI calls it last, so user edits
        /// take effect again only after all controls hold the new values.
        /// </summary>
        private void registerControlsEventHandler()
        {
            numericUpDown_ModuleSizeValueRow.ValueChanged += numericUpDown_ModuleSizeValueRow_ValueChanged;
            numericUpDown_ModuleSizeValueColumn.ValueChanged += numericUpDown_ModuleSizeValueColumn_ValueChanged;
            numericUpDown_DataGroupCnt.ValueChanged += numericUpDown_DataGroupCnt_ValueChanged;
            comboBox_Chip.SelectedIndexChanged += comboBox_Chip_SelectedIndexChanged;
            comboBox_Chip.TextUpdate += comboBox_Chip_TextUpdate;
            comboBox_Chip.DropDownClosed += comboBox_Chip_DropDownClosed;
            comboBox_Chip.TextChanged += comboBox_Chip_TextChanged;
            comboBox_Chip.KeyDown += comboBox_Chip_KeyDown;
            comboBox_Code.SelectedIndexChanged += comboBox_Code_SelectedIndexChanged;
            comboBox_Code.TextUpdate += comboBox_Code_TextUpdate;
            comboBox_Code.DropDownClosed += comboBox_Code_DropDownClosed;
            comboBox_Code.TextChanged += comboBox_Code_TextChanged;
            comboBox_Code.KeyDown += comboBox_Code_KeyDown;
            numericUpDown_ScanType.ValueChanged += numericUpDown_ScanType_ValueChanged;

        }

        /// <summary>
        /// Refreshes every caption from the string table, then copies the given property into the
        /// controls and sets up the mode-specific panel. It calls _chipView and _decodeView, so
        /// reInitChipDecodeView must have run at least once before the first call.
        /// </summary>
        public void UpdateUI(LEDModuleProperty moduleProperty)
        {
            // 更新界面语言
            string title = null;
            // Each GetLanguageString call falls back to the built-in text when the key is missing,
            // so every control gets a caption.
            GetLanguageString("Title", "灯板走线编辑", out title);
            Text = title;
            string scanModeStr = null;
            GetLanguageString("ScanMode", "描点模式", out scanModeStr);
            this.radioButton_DrawMode.Text = scanModeStr;
            string cutModeStr = null;
            GetLanguageString("CutMode", "裁剪模式", out cutModeStr);
            this.radioButton_CutMode.Text = cutModeStr;
            string strGroupBoxModuleInfo = null;
            GetLanguageString("ModuleInfo", "灯板信息", out strGroupBoxModuleInfo);
            groupBox1.Text = strGroupBoxModuleInfo;
            string labelDriverChipStr = null;
            GetLanguageString("label_DriverChip", "芯片:", out labelDriverChipStr);
            label_DriverChip.Text = labelDriverChipStr;
            string labelModuleSizeStr = null;
            GetLanguageString("label_ModuleSize", "大小:", out labelModuleSizeStr);
            label_ModuleSize.Text = labelModuleSizeStr;
            string labelScanTypeStr = null;
            GetLanguageString("label_ScanType", "扫描方式:", out labelScanTypeStr);
            label_ScanType.Text = labelScanTypeStr;
            string labelModuleNameStr = null;
            GetLanguageString("label_ModuleName", "灯板名称:", out labelModuleNameStr);
            label_ModuleName.Text = labelModuleNameStr;
            string labelDncodeTypeStr = null;
            GetLanguageString("label_DncodeType", "解码方式:", out labelDncodeTypeStr);
            label_DncodeType.Text = labelDncodeTypeStr;
            string labelModuleDirectStr = null;
            GetLanguageString("label_ModuleDirect", "数据方向:", out labelModuleDirectStr);
            string horizontalStr = null;
            GetLanguageString("Horizontal", "水平:", out horizontalStr);
            string verticalStr = null;
            GetLanguageString("Vertical", "垂直:", out verticalStr);
            string unknownStr = null;
            GetLanguageString("Unknown", "未知:", out unknownStr);
            label_ModuleDirect.Text = labelModuleDirectStr;
            string labelDataGroupStr = null;
            GetLanguageString("label_DataGroup", "数据组数:", out labelDataGroupStr);
            label_DataGroup.Text = labelDataGroupStr;
            string strCrystalButtonDriverChipNum = null;
            GetLanguageString("crystalButton_DriverChipNum", "芯片数设置", out strCrystalButtonDriverChipNum);
            crystalButton_DriverChipNum.Text = strCrystalButtonDriverChipNum;
            string strGroupBoxOperate = null;
            GetLanguageString("groupBox2", "操作", out strGroupBoxOperate);
            this.groupBox2.Text = strGroupBoxOperate;
            string strCrystalButtonLoadModule = null;
            GetLanguageString("crystalButton_LoadModule", "加载灯板", out strCrystalButtonLoadModule);
            this.crystalButton_LoadModule.Text = strCrystalButtonLoadModule;
            string strCrystalButtonSaveModule = null;
            GetLanguageString("crystalButton_SaveModule", "保存灯板", out strCrystalButtonSaveModule);
            this.crystalButton_SaveModule.Text = strCrystalButtonSaveModule;
            string strCheckBoxDrawAllPoints = null;
            GetLanguageString("checkBox_DrawAllPoints", "所有点", out strCheckBoxDrawAllPoints);
            this.checkBox_DrawAllPoints.Text = strCheckBoxDrawAllPoints;
            string strCrystalButtonInsertVirtualPoint = null;
            GetLanguageString("crystalButton_InsertVirtualPoint", "插入虚点", out strCrystalButtonInsertVirtualPoint);
            this.crystalButton_InsertVirtualPoint.Text = strCrystalButtonInsertVirtualPoint;
            string strCrystalButtonDrawRetracement = null;
            GetLanguageString("crystalButton_DrawRetracement", "回撤", out strCrystalButtonDrawRetracement);
            this.crystalButton_DrawRetracement.Text = strCrystalButtonDrawRetracement;
            string strCrystalButtonRedraw = null;
            GetLanguageString("crystalButton_Redraw", "重新描点", out strCrystalButtonRedraw);
            this.crystalButton_Redraw.Text = strCrystalButtonRedraw;

            string strButtonChiptype = null;
            GetLanguageString("button_Chiptype", "选择芯片类型", out strButtonChiptype);
            button_Chiptype.Text = strButtonChiptype;
            string strbutton_DecodeType = null;
            GetLanguageString("button_DecodeType", "选择译码类型", out strbutton_DecodeType);
            button_DecodeType.Text = strbutton_DecodeType;
            string strcrystalButton_CutRetracement = null;
            GetLanguageString("crystalButton_Cut", "剪裁", out strcrystalButton_CutRetracement);
            crystalButton_Cut.Text = strcrystalButton_CutRetracement;
            string strcrystalButton_DrawRetracement = null;
            GetLanguageString("crystalButton_CutRetracement", "回撤", out strcrystalButton_DrawRetracement);
            crystalButton_CutRetracement.Text = strcrystalButton_DrawRetracement;
            string strcrystalButton_Redo = null;
            GetLanguageString("crystalButton_Redo", "重做", out strcrystalButton_Redo);
            crystalButton_Redo.Text = strcrystalButton_Redo;

            string labelTip = null;
            GetLanguageString("label_Tip", "追加选择: ↑↓←→; 行或列选择: Shift+↑↓←→; 取消选择: Ctrl+↑↓←→; 删除: " +
                                           "Delete; 上一步: Ctrl+Z; 下一步: Ctrl+Y; 鼠标左键拖动选择; 鼠标选中滚轮缩放;Ctrl:切换多选模式;", out labelTip);
            label_Tip.Text = labelTip;

            // The cursor label starts at 0,0 until the canvas reports a grid.
            string currentGrid = "";
            if (!CustomTransform.GetLanguageString("CurrentGrid", _hsLangTable, out currentGrid))
            {
                currentGrid = "当前光标";
            }

            label_CusorStatus.Text = currentGrid + ":0,0";



            // 更新灯板属性
            ScanBoardProperty prop = new ScanBoardProperty();
            prop.StandardLedModuleProp = moduleProperty;

            // Without this, setting the size, scan and group spinners below would fire their
            // ValueChanged handlers, which write into the draw controller and call UpdateUI again.
            unRegisterControlsEventHandler();
            numericUpDown_ModuleSizeValueColumn.Value = moduleProperty.ModulePixelCols;
            numericUpDown_ModuleSizeValueRow.Value = moduleProperty.ModulePixelRows;
            textBox_ModuleNameValue.Text = moduleProperty.Name;
            _chipView.SetCurruntChipType(moduleProperty.DriverChipType);
            _decodeView.SetCurrentDecodeType(moduleProperty.DecType);
            // The spinner holds the integer value of the ScanType member. checkModuleInfo and
            // numericUpDown_ScanType_ValueChanged map it back by the same integer.
            numericUpDown_ScanType.Value = (int)moduleProperty.ScanType;
            // The direction list is rebuilt with two entries, horizontal then vertical. The
            // selected entry is chosen by the property's position among the DataDirectionType
            // values, and checkModuleInfo reads the index back the same way, so list order has to
            // match enum order.
            comboBoxWithTooltip_ModuleDirectionValue.Items.Clear();
            if (!CustomTransform.GetLanguageString("Horizontal", _hsLangTable, out horizontalStr))
            {
                horizontalStr = "水平";
            }
            if (!CustomTransform.GetLanguageString("Vertical", _hsLangTable, out verticalStr))
            {
                verticalStr = "垂直";
            }
            comboBoxWithTooltip_ModuleDirectionValue.Items.Add(horizontalStr.ToString());
            comboBoxWithTooltip_ModuleDirectionValue.Items.Add(verticalStr.ToString());
            // Searches the enum's value list for the property's direction. The matching position
            // becomes the combo index; with no match the selection stays unset.
            Array directionValues = Enum.GetValues(typeof(DataDirectionType));
            for (int index = 0; index < directionValues.Length; index++)
            {
                if ((DataDirectionType)directionValues.GetValue(index) == moduleProperty.DataDirectType)
                {
                    comboBoxWithTooltip_ModuleDirectionValue.SelectedIndex = index;
                    break;
                }
            }

            // This is set while the spinner still has its designer range of 1 to 128. The range
            // narrows to 1 to 8 just below.
            this.numericUpDown_DataGroupCnt.Value = moduleProperty.DataGroup;
            moduleDrawCanvas.SetColumnAndRow(moduleProperty.ModulePixelCols, moduleProperty.ModulePixelRows);
            label_Status.Text = ("");
            numericUpDown_VirtualPointNum.Value = 1;
            // From here on the user can pick between 1 and 8 data groups.
            numericUpDown_DataGroupCnt.Maximum = 8;
            numericUpDown_DataGroupCnt.Minimum = 1;

            // Draw mode shows the draw panel with filter lists and enables the module-info
            // controls. Cut mode shows the cut panel and locks those controls.
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                // This checkbox's handler stays attached, so checking it here runs
                // checkBox_DrawAllPoints_CheckedChanged if the state changes.
                checkBox_DrawAllPoints.Checked = true;
                // Entry 0 is "all groups" and entry n is group n-1. For example DataGroup 2 gives
                // three entries. The selection handlers subtract 1 to get the zero-based group.
                comboBox_SelectDataGroup.Items.Clear();
                string allDataGroup = "";
                if (!CustomTransform.GetLanguageString("AllDataGroup", _hsLangTable, out allDataGroup))
                {
                    allDataGroup = "所有数据组";
                }
                comboBox_SelectDataGroup.Items.Add(allDataGroup);
                string dataGrop = "";
                if (!CustomTransform.GetLanguageString("DataGroup", _hsLangTable, out dataGrop))
                {
                    dataGrop = "数据组";
                }
                for (int i = 0; i < moduleProperty.DataGroup; i++)
                {
                    comboBox_SelectDataGroup.Items.Add(string.Format("{0}{1}", dataGrop, i + 1));
                }

                // Same layout for scan lines. Entry 0 means all lines, and the count comes from
                // the ScanType integer: a value of 16 adds 16 numbered entries after the "all"
                // entry.
                comboBox_SelectScan.Items.Clear();
                string allScan = "";
                if (!CustomTransform.GetLanguageString("AllScan", _hsLangTable, out allScan))
                {
                    allScan = "所有扫描线";
                }
                comboBox_SelectScan.Items.Add(allScan);
                string str = "";
                if (!CustomTransform.GetLanguageString("Scan", _hsLangTable, out str))
                {
                    str = "扫描线";
                }
                for (int i = 0; i < (int)moduleProperty.ScanType; i++)
                {
                    comboBox_SelectScan.Items.Add(string.Format("{0}{1}", str, i + 1));
                }



                // Each rebuild restarts drawing over the whole workspace, matching the checked
                // "all points" box.
                _context.DrawController.WorkSpaceDrawController.DrawOnAllOfWorkSpaceMode();
                enableModuleInfoControls(true);

                moduleDrawCanvas.BackColor = Color.Gray;

                moduleDrawCanvas.Invalidate();
                panel_DrawMode.Visible = true;
                panel_CutMode.Visible = false;
            }
            else
            {
                // A white background marks cut mode; draw mode uses gray.
                moduleDrawCanvas.BackColor = Color.White;
                moduleDrawCanvas.Invalidate();

                panel_DrawMode.Visible = false;
                panel_CutMode.Visible = true;

                // Module info can't be edited while cutting. That also keeps the size, scan and
                // group handlers from firing in cut mode.
                enableModuleInfoControls(false);
            }
            // Handlers come back only after every value above is in place.
            registerControlsEventHandler();
        }

        /// <summary>
        /// Startup sequence: set Cut mode, prepare both controllers from the incoming property,
        /// build the chip and decode views, select the cut radio button and fill the UI. The canvas
        /// gets the context last.
        /// </summary>
        private void FrmModuleDraw_Load(object sender, EventArgs e)
        {
            // Cut mode is the starting mode, and UpdateUI branches on this value.
            _context.Mode = ModuleDrawMode.Cut;

            // Both controllers start from the same incoming property, so the first mode switch has
            // valid data on either side.
            _context.InitCut(_context.OuterLEDModuleProperty.ModuleProperty, true);
            _context.InitDraw(_context.OuterLEDModuleProperty.ModuleProperty, true);
            reInitChipDecodeView(_context.OuterLEDModuleProperty.ModuleProperty);
            // The designer leaves both buttons unchecked. Checking the cut button raises
            // radioButton_CutMode_CheckedChanged with Checked true, which runs its enter-cut
            // branch before the UpdateUI call below.
            radioButton_DrawMode.Checked = false;
            radioButton_CutMode.Checked = true;
            // UpdateUI runs again here with the cut controller's property, after the radio handler
            // has already applied it once.
            UpdateUI(_context.CutController.LEDModuleProperty.ModuleProperty);

            // The canvas has no context until this line, so it draws nothing from the model before
            // Load finishes.
            moduleDrawCanvas.Context = _context;
        }

        /// <summary>
        /// Enables or disables all module-info editors as a group. UpdateUI passes true in draw
        /// mode and false in cut mode.
        /// </summary>
        private void enableModuleInfoControls(bool enabled)
        {
            crystalButton_DriverChipNum.Enabled = enabled;
            numericUpDown_ModuleSizeValueRow.Enabled = enabled;
            numericUpDown_ModuleSizeValueColumn.Enabled = enabled;
            numericUpDown_ScanType.Enabled = enabled;
            textBox_ModuleNameValue.Enabled = enabled;
            comboBoxWithTooltip_ModuleDirectionValue.Enabled = enabled;
            comboBox_Code.Enabled = enabled;
            numericUpDown_DataGroupCnt.Enabled = enabled;
            this.button_DecodeType.Enabled = enabled;
            comboBox_Chip.Enabled = enabled;
            this.button_Chiptype.Enabled = enabled;
        }

        /// <summary>
        /// Copies the editor values into the given property before it is saved. The name, chip,
        /// size, direction, decode type and group count are taken as shown; only the scan type is
        /// checked against its enum.
        /// </summary>
        private void checkModuleInfo(LEDModuleProperty moduleProperty)
        {
            #region 获取灯板属性
            moduleProperty.Name = textBox_ModuleNameValue.Text;
            bool flag = false;
            moduleProperty.DriverChipType = _chipView.GetCurrentChipType();
            moduleProperty.ModulePixelCols = (int)numericUpDown_ModuleSizeValueColumn.Value;
            moduleProperty.ModulePixelRows = (int)numericUpDown_ModuleSizeValueRow.Value;

            #region 检查扫描类型的合法性
            flag = false;
            // Looks for a ScanType member whose integer equals the spinner value. A value with no
            // matching member leaves flag false, and the property gets ScanErr.
            foreach (ScanType vType in Enum.GetValues(typeof(ScanType)))
            {
                if ((int)vType == (int)numericUpDown_ScanType.Value)
                {
                    moduleProperty.ScanType = vType;
                    flag = true;
                    break;
                }
            }

            if (!flag)
            {
                moduleProperty.ScanType = ScanType.ScanErr;
            }
            #endregion

            #region 检查模组方向类型的合法性
            // The combo index is turned back into a direction by position in the enum's value
            // list, the reverse of the lookup in UpdateUI.
            DataDirectionType tmpDataDirectType = (DataDirectionType)Enum.GetValues(typeof(DataDirectionType)).GetValue(comboBoxWithTooltip_ModuleDirectionValue.SelectedIndex);
            moduleProperty.DataDirectType = tmpDataDirectType;
            #endregion

            #region 检查译码类型的合法性

            moduleProperty.DecType = _decodeView.GetDecodeType();


            #endregion

            #region 检查数据组总数合法性
            // The spinner is limited to 1 to 8 after UpdateUI, so the value fits a byte.
            moduleProperty.DataGroup = (byte)numericUpDown_DataGroupCnt.Value;
            #endregion
            #endregion
        }

        /// <summary>
        /// Opens the chip-count dialog modally with the draw controller's group count and the
        /// shared context. The dialog result is not used here.
        /// </summary>
        private void crystalButton_DriverChipNum_Click(object sender, EventArgs e)
        {
            using (FrmDriverChipNum frmDriverChipNum = new FrmDriverChipNum(
                _context.DrawController.LEDModuleProperty.ModuleProperty.DataGroup, _context))
            {
                frmDriverChipNum.UpdateLanguage(_langFileName, _proxyLangFileName);
                DialogResult result = frmDriverChipNum.ShowDialog(this);
            }
        }

        /// <summary>
        /// Undoes the last step of the active mode: in draw mode a workspace point, after which the
        /// status label is recomputed; in cut mode the last cut. The canvas repaints either way.
        /// </summary>
        private void crystalButton_Retracement_Cut_Click(object sender, EventArgs e)
        {
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                _context.DrawController.WorkSpaceDrawController.Retracement();
                UpdateDrawStatus();
            }
            else
            {
                _context.CutController.Retracement();
            }
            moduleDrawCanvas.RefreshPanels();
        }

        /// <summary>
        /// Same behaviour as the cut panel's undo button, wired to the draw panel's button.
        /// </summary>
        private void crystalButton_Retracement_Draw_Click(object sender, EventArgs e)
        {
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                _context.DrawController.WorkSpaceDrawController.Retracement();
                UpdateDrawStatus();
            }
            else
            {
                _context.CutController.Retracement();
            }
            moduleDrawCanvas.RefreshPanels();
        }

        /// <summary>
        /// Saves through the controller of the current mode. Editor values are written into that
        /// controller's property, the module is exported, then the save-info dialog opens modally
        /// with that property. checkDrawCompleted, the mode switch and form closing also call this
        /// method.
        /// </summary>
        private void crystalButton_SaveModule_Click(object sender, EventArgs e)
        {
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                // Must come before ExportModule so that the export and the dialog see the values
                // currently in the editors.
                checkModuleInfo(_context.DrawController.LEDModuleProperty.ModuleProperty);
                _context.DrawController.ExportModule();

                // The dialog result is not checked, so closing it by any button ends the save flow
                // the same way.
                using (Frm_SaveModuleInfo frm = new Frm_SaveModuleInfo(_context.DrawController.LEDModuleProperty.ModuleProperty))
                {
                    frm.UpdateLanguage(_langFileName, _proxyLangFileName);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    DialogResult result = frm.ShowDialog(this);
                }
            }
            else
            {
                checkModuleInfo(_context.CutController.LEDModuleProperty.ModuleProperty);
                _context.CutController.ExportModule();

                using (Frm_SaveModuleInfo frm = new Frm_SaveModuleInfo(_context.CutController.LEDModuleProperty.ModuleProperty))
                {
                    frm.UpdateLanguage(_langFileName, _proxyLangFileName);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    DialogResult result = frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Reads a .module file into a fresh property and reinitialises the current mode's
        /// controller from it. A cancelled file dialog or a failed parse returns before any model
        /// state changes.
        /// </summary>
        private void crystalButton_LoadModule_Click(object sender, EventArgs e)
        {
            LEDModuleProperty loadedProperty = new LEDModuleProperty();
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string strModuleConfigFile = string.Empty;
                if (!CustomTransform.GetLanguageString("ModuleConfigFile", _hsLangTable, out strModuleConfigFile))
                {
                    strModuleConfigFile = "灯板配置文件";
                }

                string strAllFile = string.Empty;
                if (!CustomTransform.GetLanguageString("AllFile", _hsLangTable, out strAllFile))
                {
                    strAllFile = "所有文件";
                }

                ofd.Filter = strModuleConfigFile + "(*.module)|*.module|" + strAllFile + "(*.*)|*.*";
                // Cancelling leaves the current module untouched.
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Fills loadedProperty by reference. False means the file could not be read as a
                // module, and the method stops after the error message.
                bool res = ModuleXml.DeserializeXml(ofd.FileName, ref loadedProperty);

                string strLoadModuleFileFail = string.Empty;
                if (!res)
                {
                    if (!CustomTransform.GetLanguageString("LoadModulesFileError", _hsLangTable, out strLoadModuleFileFail))
                    {
                        strLoadModuleFileFail = "载入灯板配置文件失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(
                        this,
                        strLoadModuleFileFail,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Error);
                    return;
                }
                string strLoadModuleInfoSuccess = string.Empty;
                if (!CustomTransform.GetLanguageString("LoadModulesInfoSuccessful", _hsLangTable, out strLoadModuleInfoSuccess))
                {
                    strLoadModuleInfoSuccess = "载入灯板信息成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(
                    this,
                    strLoadModuleInfoSuccess,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
            }

            // Only the active mode's controller is replaced. The other keeps its data until the
            // next mode switch copies the property across.
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                // UpdateUI then rewrites the editors from the loaded property. The existing chip
                // and decode views receive the new chip and decode type.
                _context.InitDraw(loadedProperty,false);
                UpdateUI(_context.DrawController.LEDModuleProperty.ModuleProperty);
                moduleDrawCanvas.RefreshPanels();
            }
            else
            {
                _context.InitCut(loadedProperty,false);
                UpdateUI(_context.CutController.LEDModuleProperty.ModuleProperty);
                moduleDrawCanvas.RefreshPanels();
            }
        }

        private void radioButton_DrawMode_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles both directions, because the two radio buttons share a group box: checking draw
        /// unchecks cut and raises this event with Checked false. Each branch exports the active
        /// controller, hands its property to the other, sets the mode and only then calls UpdateUI,
        /// since UpdateUI branches on the mode.
        /// </summary>
        private void radioButton_CutMode_CheckedChanged(object sender, EventArgs e)
        {
            // Entering cut mode: the draw controller's result becomes the cut controller's
            // starting property.
            if (radioButton_CutMode.Checked)
            {
                // The draw state is exported before its property is read, so the cut controller
                // receives the drawn module.
                _context.DrawController.ExportModule();
                _context.CutController.SetModuleProperty(_context.DrawController.LEDModuleProperty.ModuleProperty);
                _context.Mode = ModuleDrawMode.Cut;
                _context.InitCut(_context.CutController.LEDModuleProperty.ModuleProperty, false);
                UpdateUI(_context.CutController.LEDModuleProperty.ModuleProperty);
                reInitChipDecodeView(_context.CutController.LEDModuleProperty.ModuleProperty);
            }
            else
            {
                // The save prompt comes while the mode is still Cut, so
                // crystalButton_SaveModule_Click takes its cut branch and saves the cut module.
                if (_context.CutController.ModuleData.Dirty)
                {
                    string strConfirmSaveToFile = null;
                    GetLanguageString("ConfirmSaveToFile", "是否保存到文件？", out strConfirmSaveToFile);
                    DialogResult dialogResult = CustomMessageBox.ShowCustomMessageBox(
                        this,
                        strConfirmSaveToFile,
                        "",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIconType.Question);
                    if (dialogResult == DialogResult.OK)
                    {
                        // OK saves to file; Cancel skips saving, but the switch to draw mode still
                        // goes ahead.
                        crystalButton_SaveModule_Click(sender, e);
                    }
                }

                // Export and hand-over happen whether or not the user saved, so edits made while
                // cutting carry over to draw mode.
                _context.CutController.ExportModule();

                _context.DrawController.SetModuleProperty(_context.CutController.LEDModuleProperty.ModuleProperty);
                // The mode is set before InitDraw and UpdateUI so that UpdateUI builds the draw
                // panel and its filter lists.
                _context.Mode = ModuleDrawMode.FullDraw;
                _context.InitDraw(_context.DrawController.LEDModuleProperty.ModuleProperty,false);
                UpdateUI(_context.DrawController.LEDModuleProperty.ModuleProperty);
                reInitChipDecodeView(_context.DrawController.LEDModuleProperty.ModuleProperty);
            }
            moduleDrawCanvas.RefreshPanels();
        }

        /// <summary>
        /// Checked locks both filter lists. Unchecked unlocks the group list and selects its "all
        /// groups" entry, which leaves the scan list locked until a specific group is picked. Both
        /// branches put the workspace back into whole-area drawing.
        /// </summary>
        private void checkBox_DrawAllPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DrawAllPoints.Checked)
            {
                comboBox_SelectDataGroup.Enabled = false;
                comboBox_SelectScan.Enabled = false;
                _context.DrawController.WorkSpaceDrawController.DrawOnAllOfWorkSpaceMode();
            }
            else
            {
                // Only the group list opens here. The scan list is enabled later by
                // comboBox_SelectDataGroup_SelectedIndexChanged when a specific group is chosen.
                comboBox_SelectDataGroup.Enabled = true;
                // Selecting entry 0 raises the group handler if the index changes, and that
                // handler also keeps the scan list disabled.
                comboBox_SelectDataGroup.SelectedIndex = 0;
                comboBox_SelectScan.Enabled = false;
                _context.DrawController.WorkSpaceDrawController.DrawOnAllOfWorkSpaceMode();
            }
        }

        /// <summary>
        /// Looks up messageTag in this form's table and falls back to messageInfo when the lookup
        /// fails. For example a missing "Title" key gives "灯板走线编辑".
        /// </summary>
        private void GetLanguageString(string messageTag, string messageInfo, out string msg)
        {
            msg = null;
            if (!CustomTransform.GetLanguageString(messageTag, _hsLangTable, out msg))
            {
                msg = messageInfo;
            }
        }

        /// <summary>
        /// Offers to save when the active controller's module is dirty. OK runs the normal save
        /// flow; e.Cancel is never set, so the form closes whichever button is pressed.
        /// </summary>
        private void FrmModuleDraw_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the current mode's dirty flag is checked; a cut controller in draw mode is not
            // consulted.
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                if (_context.DrawController.ModuleData.Dirty)
                {
                    string strConfirmSaveToFile = null;
                    GetLanguageString("ConfirmSaveToFile", "是否保存到文件？", out strConfirmSaveToFile);
                    DialogResult dialogResult = CustomMessageBox.ShowCustomMessageBox(
                        this,
                        strConfirmSaveToFile,
                        "",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIconType.Question);
                    if (dialogResult == DialogResult.OK)
                    {
                        crystalButton_SaveModule_Click(sender, e);
                    }
                }
            }
            else if (_context.CutController.ModuleData.Dirty)
            {
                string strConfirmSaveToFile = null;
                GetLanguageString("ConfirmSaveToFile", "是否保存到文件？", out strConfirmSaveToFile);
                DialogResult dialogResult = CustomMessageBox.ShowCustomMessageBox(
                    this,
                    strConfirmSaveToFile,
                    "",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIconType.Question);
                if (dialogResult == DialogResult.OK)
                {
                    crystalButton_SaveModule_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Applies the cut: the canvas first settles which points are selected, the controller
        /// deletes them, then the current grid and the block selection are cleared so no stale
        /// selection survives the delete.
        /// </summary>
        private void crystalButton_Cut_Click(object sender, EventArgs e)
        {
            // This must run before DeleteSelectedCutPoints, which acts on the selection the canvas
            // has just checked.
            moduleDrawCanvas.WorkModeCut.CheckSelectedCutPoints();
            _context.CutController.DeleteSelectedCutPoints(true);
            // Clearing these after the delete keeps the view from pointing at grids that were just
            // removed.
            _context.CutController.View.CurrentGrid = null;
            _context.CutController.View.SelectedBlockManager.BlockList.Clear();
            moduleDrawCanvas.RefreshPanels();
        }

        /// <summary>
        /// Re-applies the cut step most recently undone, then repaints.
        /// </summary>
        private void crystalButton_Redo_Click(object sender, EventArgs e)
        {
            _context.CutController.Redo();
            moduleDrawCanvas.RefreshPanels();
        }

        /// <summary>
        /// Refills points along the module's direction, but only when the table's point count
        /// equals the row count or the column count. For example a 64-column by 32-row module with
        /// TotalPointInTable 32 qualifies, while 48 only brings up the not-supported message.
        /// </summary>
        private void crystalButton_Repair_Click(object sender, EventArgs e)
        {
            int oldWidth = (int)numericUpDown_ModuleSizeValueColumn.Value;
            int oldHeight = (int)numericUpDown_ModuleSizeValueRow.Value;

            // Compares against the spinner values, which in cut mode hold the size UpdateUI last
            // copied from the property.
            if (_context.CutController.LEDModuleProperty.ModuleProperty.TotalPointInTable == oldHeight || _context.CutController.LEDModuleProperty.ModuleProperty.TotalPointInTable == oldWidth)
            {
                //直接补点
               
                DataDirectionType tmpDataDirectType = (DataDirectionType)Enum.GetValues(typeof(DataDirectionType)).GetValue(comboBoxWithTooltip_ModuleDirectionValue.SelectedIndex);

                // Uses the same index-to-enum mapping as checkModuleInfo to pass the selected
                // direction.
                moduleDrawCanvas.WorkModeCut.UpdateSelectedCutPoints(oldWidth, oldHeight,tmpDataDirectType);

                // Called with false here, while the cut button calls it with true. The selection
                // is cleared afterwards in the same way.
                _context.CutController.DeleteSelectedCutPoints(false);
                _context.CutController.View.CurrentGrid = null;
                _context.CutController.View.SelectedBlockManager.BlockList.Clear();
                moduleDrawCanvas.RefreshPanels();
            }
            else
            {
                // Tables whose count matches neither dimension get only a message, and no model
                // state changes.
                string strNonsupportRepairPoint = string.Empty;
                if (!CustomTransform.GetLanguageString("NonsupportRepairPoint", _hsLangTable, out strNonsupportRepairPoint))
                {
                    strNonsupportRepairPoint = "暂不支持抽点灯板补点！";
                }
                CustomMessageBox.ShowCustomMessageBox(
                    this,
                    strNonsupportRepairPoint,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
                return;
            }

           
        }

        /// <summary>
        /// Runs after each drawing step. Once the draw controller reports the module complete, it
        /// starts the normal save flow as if the save button were pressed.
        /// </summary>
        private void checkDrawCompleted()
        {
            if (!_context.DrawController.CheckDrawCompleted())
            {

                return;
            }

            // The sender and args are null. crystalButton_SaveModule_Click does not read them.
            crystalButton_SaveModule_Click(null, null);
        }

        /// <summary>
        /// Called by the canvas for a clicked grid in draw mode. Once the workspace is complete,
        /// clicks are ignored. A point the workspace accepts marks the grid valid and numbers it
        /// with the count of valid points, then the status and completion checks run.
        /// </summary>
        private void drawOnePointEvent(DrawGrid drawGrid)
        {
            // The workspace's own completion check stops further inserts; the module-wide check
            // comes later in checkDrawCompleted.
            if (_context.DrawController.WorkSpaceDrawController.CheckCompleted())
            {
                return;
            }

            // A rejected insert leaves the grid's state and number unchanged, but the status label
            // and completion check still run.
            if (_context.DrawController.WorkSpaceDrawController.InsertPoint(drawGrid.Columns, drawGrid.Rows))
            {
                drawGrid.State = DrawGrid.PointState.Valid;
                // GetValidPointNum is read after the insert, so the new point's number includes
                // itself: the first accepted point gets 1 if the count starts from zero.
                drawGrid.Num = _context.DrawController.GetValidPointNum();
            }

            UpdateDrawStatus();

            // This can open the save dialog straight from the click once the last point is placed.
            checkDrawCompleted();
        }

        /// <summary>
        /// Writes the last point that is not invalid into the status text as 1-based group, scan
        /// and index. For example DataGroup 0, Scan 2, PointIndex 9 becomes "第【1】组…第【3】扫…第【10】点".
        /// When no such point exists, the label is cleared.
        /// </summary>
        private void UpdateDrawStatus()
        {
            WorkSpaceDrawPointModel drawPoint;
            if (_context.DrawController.WorkSpaceDrawController.GetLastNoInvalidWorkAreaDrawPoint(out drawPoint))
            {
                string strCurrentDrawPoint = "";
                GetLanguageString("currentDrawPointStr", "当前正在描第【%1】组数据的第【%2】扫的第【%3】点", out strCurrentDrawPoint);
                // The placeholders %1, %2 and %3 are replaced by plain text substitution, so a
                // translated string must keep these exact tokens.
                label_Status.Text =strCurrentDrawPoint.Replace("%1", (drawPoint.DataGroup + 1).ToString()).Replace("%2", (drawPoint.Scan + 1).ToString()).Replace("%3", (drawPoint.PointIndex + 1).ToString());
            }
            else
            {
                label_Status.Text = "";
            }
        }

        /// <summary>
        /// Inserts virtual points in a row, as many as the spinner asks for, through the workspace
        /// draw controller.
        /// </summary>
        private void crystalButton_InsertVirtualPoint_Click(object sender, EventArgs e)
        {
            var virtualPointNum = (int)numericUpDown_VirtualPointNum.Value;
            // Inserts up to the requested count, from 1 to 1024. It stops as soon as the table
            // is complete; when an insert fails it returns, and that return skips the refresh and
            // completion check below.
            for (int i = 0; i < virtualPointNum; i++)
            {
                if (_context.DrawController.WorkSpaceDrawController.CheckCompleted())
                {
                    break;
                }

                if (!_context.DrawController.WorkSpaceDrawController.InsertVirtualPoint())
                {
                    return;
                }

                UpdateDrawStatus();
            }


            // Repaints once after the loop rather than after each inserted point.
            moduleDrawCanvas.RefreshPanels();

            checkDrawCompleted();
        }

        /// <summary>
        /// Entry 0 returns to whole-workspace drawing and locks the scan list. Any other entry
        /// opens the scan list, selects its "all lines" entry and limits drawing to that group.
        /// </summary>
        private void comboBox_SelectDataGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SelectDataGroup.SelectedIndex == 0)
            {
                comboBox_SelectScan.Enabled = false;
                _context.DrawController.WorkSpaceDrawController.DrawOnAllOfWorkSpaceMode();
            }
            else
            {
                comboBox_SelectScan.Enabled = true;
                comboBox_SelectScan.SelectedIndex = 0;
                // The "all" entry shifts the list by one, so entry 2 is zero-based group 1.
                var dataGroup = comboBox_SelectDataGroup.SelectedIndex - 1;
                _context.DrawController.WorkSpaceDrawController.DrawOnDataGroupOfWorkSpaceMode(dataGroup);
            }
        }

        /// <summary>
        /// Entry 0 limits drawing to the selected group, and entry n to scan line n-1 of that
        /// group. The group index is again the group list's index minus one.
        /// </summary>
        private void comboBox_SelectScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SelectScan.SelectedIndex == 0)
            {
                // Setting the scan list to entry 0 from the group handler reaches this branch, so
                // the group restriction is applied twice in a row with the same group.
                var dataGroup = comboBox_SelectDataGroup.SelectedIndex - 1;
                _context.DrawController.WorkSpaceDrawController.DrawOnDataGroupOfWorkSpaceMode(dataGroup);
            }
            else
            {
                var dataGroup = comboBox_SelectDataGroup.SelectedIndex - 1;
                var scan = comboBox_SelectScan.SelectedIndex - 1;
                _context.DrawController.WorkSpaceDrawController.DrawOnScanOfWorkSpaceMode(dataGroup, scan);
            }
        }

        /// <summary>
        /// Restarts the workspace drawing through the controller, then repaints and refreshes the
        /// status label from the new state.
        /// </summary>
        private void crystalButton_Redraw_Click(object sender, EventArgs e)
        {

            _context.DrawController.WorkSpaceDrawController.Redraw();

            moduleDrawCanvas.RefreshPanels();
            UpdateDrawStatus();
        }

        /// <summary>
        /// Resizes the canvas grid after either size spinner changes. In draw mode the spinner
        /// values are first written to the draw property and the canvas follows that property. In
        /// cut mode the canvas is reset from the cut property, which this method leaves unchanged.
        /// </summary>
        private void moduleSizeChangedHandler()
        {
            var colCnt = (int)numericUpDown_ModuleSizeValueColumn.Value;
            var rowCnt = (int)numericUpDown_ModuleSizeValueRow.Value;
            // The canvas size is read back from the property after SetModuleSize, so the grid
            // matches whatever size the property stored.
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                _context.DrawController.LEDModuleProperty.SetModuleSize(colCnt, rowCnt);
                moduleDrawCanvas.SetColumnAndRow(_context.DrawController.LEDModuleProperty.ModuleProperty.ModulePixelCols, _context.DrawController.LEDModuleProperty.ModuleProperty.ModulePixelRows);
            }

            else
            {
                // The size spinners are disabled in cut mode, so this branch is reached only
                // through the programmatic changes that UpdateUI makes while handlers are
                // attached.
                moduleDrawCanvas.SetColumnAndRow(_context.CutController.LEDModuleProperty.ModuleProperty.ModulePixelCols, _context.CutController.LEDModuleProperty.ModuleProperty.ModulePixelRows);
            }

            moduleDrawCanvas.RefreshPanels();
        }

        private void numericUpDown_ModuleSizeValueRow_ValueChanged(object sender, EventArgs e)
        {
            moduleSizeChangedHandler();
        }

        private void numericUpDown_ModuleSizeValueColumn_ValueChanged(object sender, EventArgs e)
        {

            moduleSizeChangedHandler();
        }

        /// <summary>
        /// Applies a new group count in draw mode, then rebuilds the UI so the group filter list
        /// gets one entry per group. UpdateUI detaches this handler while it runs, so the rebuild
        /// doesn't call it again.
        /// </summary>
        private void numericUpDown_DataGroupCnt_ValueChanged(object sender, EventArgs e)
        {
            // The spinner range is 1 to 8 after UpdateUI, so the byte cast keeps the value.
            var dataGroup = (byte)numericUpDown_DataGroupCnt.Value;
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                _context.DrawController.LEDModuleProperty.SetDataGroupCount(dataGroup);
                // Rebuilding also resets the filters to "all points" and whole-workspace drawing.
                UpdateUI(_context.DrawController.LEDModuleProperty.ModuleProperty);
            }
            moduleDrawCanvas.RefreshPanels();
        }

        /// <summary>
        /// 选择芯片类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Chiptype_Click(object sender, EventArgs e)
        {
            _chipView.ButtonChiptype_Click(sender, e);
        }

        private void comboBox_Chip_DropDownClosed(object sender, EventArgs e)
        {
            _chipView.ComboBoxChip_DropDownClosed(sender, e);
        }

        private void comboBox_Chip_TextUpdate(object sender, EventArgs e)
        {
            _chipView.ComboBoxChip_TextUpdate(sender, e);
        }

        private void comboBox_Chip_KeyDown(object sender, KeyEventArgs e)
        {
            _chipView.ComboBoxChip_KeyDown(sender, e);
        }

        /// <summary>
        /// Lets the chip view process the text first, then reads its resulting chip type. Only draw
        /// mode writes that type into the module; cut mode just repaints.
        /// </summary>
        private void comboBox_Chip_TextChanged(object sender, EventArgs e)
        {
            _chipView.ComboBoxChip_TextChanged(sender, e);
            var driverChipType = _chipView.GetCurrentChipType();

            // Typing in cut mode does not reach the cut property, because the chip box is disabled
            // there by enableModuleInfoControls.
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                _context.DrawController.LEDModuleProperty.SetChipType(driverChipType);
            }
            moduleDrawCanvas.RefreshPanels();
        }

        /// <summary>
        /// 选择译码类型按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_DecodeType_Click(object sender, EventArgs e)
        {
            _decodeView.ButtonDecodeType_Click(sender, e);
        }

        private void comboBox_Code_DropDownClosed(object sender, EventArgs e)
        {
            _decodeView.ComboBoxCode_DropDownClosed(sender, e);
        }
        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            _decodeView.ComboBoxCode_SelectedIndexChanged(sender, e);

        }
        private void comboBox_Code_TextUpdate(object sender, EventArgs e)
        {
            _decodeView.ComboBoxCode_TextUpdate(sender, e);
        }

        private void comboBox_Code_KeyDown(object sender, KeyEventArgs e)
        {
            _decodeView.ComboBoxCode_KeyDown(sender, e);
        }

        private void comboBox_Code_TextChanged(object sender, EventArgs e)
        {
            _decodeView.ComboBoxCode_TextChanged(sender, e);
        }

        /// <summary>
        /// Turns the spinner into a ScanType by matching integer values, falling back to ScanErr,
        /// and applies it in draw mode. UpdateUI then rebuilds the scan filter list to the new
        /// count.
        /// </summary>
        private void numericUpDown_ScanType_ValueChanged(object sender, EventArgs e)
        {
            var scanType = ScanType.ScanErr;
            // Same lookup as checkModuleInfo. For example a spinner value with no ScanType member
            // of that integer leaves scanType at ScanErr.
            foreach (ScanType vType in Enum.GetValues(typeof(ScanType)))
            {
                if ((int)vType == (int)numericUpDown_ScanType.Value)
                {
                    scanType = vType;
                    break;
                }
            }

            // Cut mode only repaints, because the scan spinner is locked there and its value is
            // not written back.
            if (_context.Mode == ModuleDrawMode.FullDraw)
            {
                _context.DrawController.LEDModuleProperty.SetScanType(scanType);
                UpdateUI(_context.DrawController.LEDModuleProperty.ModuleProperty);
            }

            moduleDrawCanvas.RefreshPanels();
        }

        private void comboBox_Chip_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        
    }
}
