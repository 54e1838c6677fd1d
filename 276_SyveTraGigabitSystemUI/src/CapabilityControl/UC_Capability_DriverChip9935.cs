/*
 * Edits the LS9935 chip settings of one scan board in a WinForms user control. Loading or
 * UpdateParameters runs InitalizaFromDat. It clones the board's LS9935Data into the calculator
 * object _ls9935Special, has the calculator derive the full parameter set, and UpdateParamtersUI
 * fills every control from the result. Each user edit follows the same path: write the value into
 * the calculator's data, call the matching calculator Update method, copy the calculator's data
 * back into _scanBdProperty.LS9935Data, and usually refill the controls. _isChange is raised while
 * the code itself fills controls, so the change events this fires are ignored by the handlers.
 * SaveParameter pushes the final data back and writes the gamma table file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using System.IO;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;


namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    public partial class UC_Capability_DriverChip9935 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Returns the capability that UpdateCapability rebuilds on every call; until the first
        /// rebuild it is an empty ScannerCapability9929.
        /// </summary>
        public IScanBoardCapability ScanBdCapability { get { return _scanBdCapability; } }
        /// <summary>
        /// The board whose LS9935Data is edited. It must be set before Load; if it is null then,
        /// only defaults are read and no control is filled.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
            }
        }

        private ClockAndPhaseValue _clkAndPhase;
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Supplies FieldRate and Is3DEnable to UpdateCapability. While it is null,
        /// UpdateCapability does nothing and handlers skip GetDataToScanBP.
        /// </summary>
        private SenderProperty _senderProperty;
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
            }
        }

        /// <summary>
        /// Raised once after Load and on every UpdateCapability. The shift-length sync in
        /// UpdateCapability only happens when something has subscribed.
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Recomputed on every read by IsAllParasValid; no result is cached here.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set
            {
                _scannerFunctionDic = value;
            }
        }


        /// <summary>
        /// Replaced by a new instance on each UpdateCapability, so callers holding the old object
        /// do not see later updates.
        /// </summary>
        private ScannerCapability9929 _scanBdCapability = new ScannerCapability9929();
        /// <summary>
        /// Language table filled by UpdateLanguage; the four row-elimination mode names are looked
        /// up in it.
        /// </summary>
        protected Hashtable _hsTable;
        protected Hashtable _hsProtocalTable;
        /// <summary>
        /// True while UpdateParamtersUI writes into controls. Handlers return early while it is
        /// set, so filling the UI does not feed values back into the calculator. The finally block
        /// in UpdateParamtersUI resets it even after an exception.
        /// </summary>
        private bool _isChange = false;
        /// <summary>
        /// True during Load and UpdateParameters. While set, UpdataGamma returns without writing
        /// gamma defaults, the shift-length text handler ignores changes, and UpdateCapability
        /// synchronises the 3D setting.
        /// </summary>
        private bool _isIntialUI = false;
        /// <summary>
        /// LS9935特殊参数支持
        /// </summary>
        private SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate _ls9935Special = null;

        /// <summary>
        /// Only builds the controls; the calculator is created lazily in InitalizaFromDat.
        /// </summary>
        public UC_Capability_DriverChip9935()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 保存界面参数
        /// </summary>
        public void SaveParameter()
        {
            // Before InitalizaFromDat has run there is no calculator, so nothing is saved.
            if (_ls9935Special == null)
            {
                return;
            }
            // Copies the module's scan type into the data first, so the full recompute below uses
            // the current scan type.
            _scanBdProperty.LS9935Data.ScanType = (Int32)(_scanBdProperty.StandardLedModuleProp.ScanType);
            // The property's data is the input for the recompute. It holds every UI edit, because
            // each handler copies the calculator's data into it.
            _scanBdProperty.LS9935Data.CopyTo(_ls9935Special.ls9935Data);
            _ls9935Special.UpdateParamaters(true);
            // Stores a clone, so later changes in the calculator do not reach the property until
            // they are copied back explicitly.
            _scanBdProperty.LS9935Data = (LS9935Data)_ls9935Special.ls9935Data.Clone();
            // Copies the whole calculator gamma table into the start of RedGammaTable. Array.Copy
            // throws if RedGammaTable is shorter than GameTable.
            Array.Copy(_ls9935Special.ls9935Data.GameTable, 0, _scanBdProperty.RedGammaTable, 0, _ls9935Special.ls9935Data.GameTable.Length);
            // The file is written last, from the data that has just been stored in the property.
            SaveGammaTable();
        }
        /// <summary>
        /// 更新多语言
        /// </summary>
        /// <param name="lanFileName"></param>
        /// <returns></returns>
        public virtual bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // Retranslates the parent form, then loads the string table used for the mode names
            // and a protocol table.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(lanFileName, this.ParentForm);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsTable);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);

            string strString = string.Empty;
            // Each of the four mode names falls back to its built-in Chinese text when the
            // language key is missing.
            if(!CustomTransform.GetLanguageString("Close", _hsTable, out strString))
            {
                strString = "关闭";
            }
            // The slot index is the mode value stored in LS9935Data (0 close, 1 default, 2
            // enhanced, 3 strongest), so the order must not change.
            _rowEliminateMode[0] = strString;

            if(!CustomTransform.GetLanguageString("Default", _hsTable, out strString))
            {
                strString = "默认";
            }
            _rowEliminateMode[1] = strString;

            if(!CustomTransform.GetLanguageString("Ehanced", _hsTable, out strString))
            {
                strString = "增强";
            }
            _rowEliminateMode[2] = strString;

            if(!CustomTransform.GetLanguageString("MostEhanced", _hsTable, out strString))
            {
                strString = "最强";
            }
            _rowEliminateMode[3] = strString;


            // Always reports success, even when keys were missing and fallbacks were used.
            return true;
        }

        /// <summary>
        /// UpdateParamtersUI refills all three row-elimination combos from this array, in this
        /// order. A language change therefore shows on the next refresh, and the designer's
        /// colour-order items are replaced.
        /// </summary>
        private string[] _rowEliminateMode = new string[] { "关闭", "默认", "增强", "最强" };

        /// <summary>
        /// Separators of the gamma file: '*' follows the gamma value, '#' follows each range field,
        /// and ',' separates table entries.
        /// </summary>
        private static char GAMMADIVIDE = '*';
        private static char GAMMARANGEDIVIDE = '#';
        private static char GAMMATABLEDIVIDE = ',';
        /// <summary>
        /// Writes the file in the layout gamma*0#255#start#max#v0,v1,...,vn. For example,
        /// GammaValue 28, start 2, max 900 and a table 0,3,7 give "28*0#255#2#900#0,3,7".
        /// </summary>
        private void SaveGammaTable()
        {
            string strFileGammaTable;
            strFileGammaTable = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";

            // Deletes any existing file first, so the listener starts from an empty file;
            // File.Delete does not fail when the file is absent.
            File.Delete(strFileGammaTable);

            TextWriterTraceListener fi_Writer = new TextWriterTraceListener(strFileGammaTable, "GammaValueFile");
            fi_Writer.Flush();
            try
            {
                // GammaValue is held times ten, so 28 is passed to the calculator as 2.8. The last
                // argument is passed as 0.
                Int32[] gammaValue = _ls9935Special.GetNewGammaTable(_scanBdProperty.GammaValue / 10.0, _scanBdProperty.LS9935Data.GammaStartValue,
                                                                                _scanBdProperty.LS9935Data.GammaShift, _scanBdProperty.LS9935Data.GammaMaxValue, 0);
                fi_Writer.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                fi_Writer.Write(0.ToString() + GAMMARANGEDIVIDE);
                fi_Writer.Write(255.ToString() + GAMMARANGEDIVIDE);
                fi_Writer.Write(_scanBdProperty.LS9935Data.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                fi_Writer.Write(_scanBdProperty.LS9935Data.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);

                // A null table leaves a file with the header fields only.
                if (gammaValue != null)
                {
                    // Writes every entry except the last with a trailing comma; the last entry is
                    // written bare, so the file does not end in a separator.
                    for (int i = 0; i < gammaValue.Length - 1; i++)
                    {
                        fi_Writer.Write(gammaValue[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    fi_Writer.Write(gammaValue[gammaValue.Length - 1].ToString());
                }
                fi_Writer.Flush();
                fi_Writer.Close();
            }
            catch
            {
                // Any exception while computing or writing is swallowed after closing the writer.
                // The file keeps whatever was written before the failure.
                fi_Writer.Flush();
                fi_Writer.Close();
            }
        }

        /// <summary>
        /// 根据数据更新界面
        /// </summary>
        private void UC_Capability_DriverChip9935_Load(object sender, EventArgs e)
        {
            // Marks initial loading, so gamma defaults are not pushed and the shift-length handler
            // stays quiet while the controls are filled.
            _isIntialUI = true;
            InitalizaFromDat();
            if (this.CapValueChanged != null)
            {
                // Lets listeners recompute from the freshly loaded data.
                this.CapValueChanged(this, new EventArgs());
            }
            // Subscribed here rather than in the designer. A flash-slot choice is applied only
            // when the user closes the drop-down, not when UpdateParamtersUI sets SelectedIndex.
            this.comboBox_FlashTotal.DropDownClosed += new EventHandler(comboBox_FlashTotal_DropDownClosed);
            _isIntialUI = false;
        }

        /// <summary>
        /// 组件默认根据扫描板RarValue 组件初始化数据
        /// </summary>
        public void InitalizaFromDat()
        {                  
            bool isDefault = false;
            // Default decode type, used when no board property is set.
            DecodeType decType=DecodeType.DecType595;
            if(_ls9935Special== null)
            {
                // Created once and reused by later reloads, so calculator state survives
                // UpdateParameters calls.
                _ls9935Special = new SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate();
            }
            if(_scanBdProperty == null)
            {
                // Without a board property, the calculator reads its built-in defaults.
                isDefault = true;
            }
            if(_scanBdProperty != null)
            {
                // Works on a clone, so the calculator can change values without touching the
                // property until they are copied back.
                _ls9935Special.ls9935Data = (LS9935Data)_scanBdProperty.LS9935Data.Clone();
                decType = _scanBdProperty.StandardLedModuleProp.DecType;
            }
            _ls9935Special.ReadParamaters(isDefault, decType);
            if(_scanBdProperty != null)
            {
                // Converts the stored tenths into the real gamma, for example 22 to 2.2.
                _ls9935Special.GamaValue = _scanBdProperty.GammaValue / 10.0f;
                // Stores what ReadParamaters produced, so the property and the calculator start
                // out equal.
                _scanBdProperty.LS9935Data = (LS9935Data)_ls9935Special.ls9935Data.Clone();
            }
            UpdateParamtersUI();
        }

        private void UpdateParamtersUI()
        {
            try{
            _isChange = true;
            // Nothing is shown unless the property, its data and the calculator all exist.
            if(_scanBdProperty!=null&&_scanBdProperty.LS9935Data!=null&&_ls9935Special!=null)
            {
                // Visibility and the voltage-point range depend on the decode type and are set
                // before any value is written. Lowering a Maximum clamps the current value, and
                // that change is ignored because _isChange is set.
                UpdateUIShowByDecodeType(_scanBdProperty.StandardLedModuleProp.DecType);
                SetRowDownVoltagePointOneRange(_scanBdProperty.StandardLedModuleProp.DecType);
                // Sets the ShadowThree minimum before its value is written below.
                SetminPulseLimit(_scanBdProperty.LS9935Data.OEHiLevel, _scanBdProperty.LS9935Data.OELoLevel);
                // Copies the property's data into the calculator, so both hold the same values
                // while the UI shows them.
                _scanBdProperty.LS9935Data.CopyTo(_ls9935Special.ls9935Data);
                textBox_BrightEfficiency.Text = _scanBdProperty.LS9935Data.BrightnessEfficiency.ToString();
                textBox_moveStepLength.Text = _scanBdProperty.LS9935Data.ShiftLenth.ToString();
                // NumericUpDown throws when a value is outside Minimum and Maximum (for example a
                // clock phase of 64, or an OE level below 3). The catch below then stops the
                // refresh, and the later controls keep their old contents.
                numericUpDown_Conpensate.Value = _scanBdProperty.LS9935Data.ClockPhase;
                numericUpDown_OEHiLevel.Value = _scanBdProperty.LS9935Data.OEHiLevel;
                numericUpDown_OELoLevel.Value = _scanBdProperty.LS9935Data.OELoLevel;
                // The list is rebuilt on every refresh, because the calculator can change the
                // allowed shift clocks.
                comboBox_ShiftClock.Items.Clear();
                    int indexShift = 0;
                foreach (var tmp in _scanBdProperty.LS9935Data.ShiftClockList)
                {
                    comboBox_ShiftClock.Items.Add(tmp.ToString("0.00"));
                }
                // Finds the stored clock by comparing two-decimal strings. With the list 12.5,
                // 15.625 and a clock of 15.625, "15.63" matches index 1. No match leaves the index
                // equal to Count, and the last item is selected. An empty list gives -1, which
                // means no selection.
                foreach (var tmp in _scanBdProperty.LS9935Data.ShiftClockList)
                {
                    if (tmp.ToString("0.00") == _scanBdProperty.LS9935Data.ShiftClock.ToString("0.00"))
                    {
                        break;
                    }
                    indexShift++;
                }
                if (indexShift == _scanBdProperty.LS9935Data.ShiftClockList.Count)
                {
                    comboBox_ShiftClock.SelectedIndex = indexShift - 1;
                }
                else
                { 
                    comboBox_ShiftClock.SelectedIndex = indexShift; 
                }
                    comboBox_MaxRefresh.Items.Clear();
                int indexRefresh = 0;
                foreach(int i in _scanBdProperty.LS9935Data.MaxRefreshRateList)
                {
                    this.comboBox_MaxRefresh.Items.Add(i.ToString());
                }
                // Same search for the refresh rate, comparing integer strings. An unmatched rate
                // selects the last entry.
                foreach (int i in _scanBdProperty.LS9935Data.MaxRefreshRateList)
                {
                    if (i.ToString() == _scanBdProperty.LS9935Data.MaxRefreshRate.ToString())
                    {
                        break;
                    }
                    indexRefresh++;
                }
                if (indexRefresh == _scanBdProperty.LS9935Data.MaxRefreshRateList.Count)
                {
                    comboBox_MaxRefresh.SelectedIndex = indexRefresh - 1;
                }
                else
                {
                    comboBox_MaxRefresh.SelectedIndex = indexRefresh;
                }

                // The data source is detached before the item list is rebuilt. The list holds
                // entries "Def0" to "DefN-1", whose Data is the slot index.
                comboBox_FlashTotal.DataSource = null;
                List<ComboBoxDataSet> listCmt = new List<ComboBoxDataSet>();
                if (_scanBdProperty.LS9935Data.CurFlashTotal > 0)
                {
                    for (int i = 0; i < _scanBdProperty.LS9935Data.CurFlashTotal; i++)
                    {
                        listCmt.Add(new ComboBoxDataSet("Def" + i, i));
                    }
                }
                comboBox_FlashTotal.DataSource = listCmt;
                comboBox_FlashTotal.DisplayMember = "Name";
                comboBox_FlashTotal.ValueMember = "Data";
                if (_scanBdProperty.LS9935Data.CurFlashTotal > 0)
                {
                    // A stored slot index at or past the total falls back to slot 0. A total of 0
                    // leaves the list empty and nothing selected.
                    if (_scanBdProperty.LS9935Data.CurFlashIndex >= _scanBdProperty.LS9935Data.CurFlashTotal)
                    {
                        this.comboBox_FlashTotal.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboBox_FlashTotal.SelectedIndex = _scanBdProperty.LS9935Data.CurFlashIndex;
                    }
                }

                textBox_minPulse.Text = _scanBdProperty.LS9935Data.MinWidth.ToString();
                SetminPulseLimit(_scanBdProperty.LS9935Data.OEHiLevel, _scanBdProperty.LS9935Data.OELoLevel);

                comboBoxWithTooltip_DutyCycle.Items.Clear();
                foreach(double tmp in _scanBdProperty.LS9935Data.DutyRationList)
                {
                    comboBoxWithTooltip_DutyCycle.Items.Add(tmp.ToString("f2"));
                }
                // DutyRation is used directly as an index into DutyRationList. An index outside
                // the list throws and ends the refresh.
                comboBoxWithTooltip_DutyCycle.SelectedIndex = _scanBdProperty.LS9935Data.DutyRation;

                comboBox_RowEliminateModeOne.Items.Clear();
                comboBox_RowEliminateModeTwo.Items.Clear();
                comboBox_RowEliminateModeThree.Items.Clear();
                // Replaces the designer's items with the four mode names, so SelectedIndex equals
                // the stored mode value.
                for (int i = 0; i < _rowEliminateMode.Length; i++)
                {
                    comboBox_RowEliminateModeOne.Items.Add(_rowEliminateMode[i]);
                    comboBox_RowEliminateModeTwo.Items.Add(_rowEliminateMode[i]);
                    comboBox_RowEliminateModeThree.Items.Add(_rowEliminateMode[i]);
                }
                comboBox_RowEliminateModeOne.SelectedIndex = _scanBdProperty.LS9935Data.RowEliminateModeOne;
                comboBox_RowEliminateModeTwo.SelectedIndex = _scanBdProperty.LS9935Data.RowEliminateModeTwo;
                comboBox_RowEliminateModeThree.SelectedIndex = _scanBdProperty.LS9935Data.RowEliminateModeThree;

                SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointOne, _scanBdProperty.LS9935Data.RowDownVoltagePointOne);
                SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointTwo, _scanBdProperty.LS9935Data.RowDownVoltagePointTwo);
                SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointThree, _scanBdProperty.LS9935Data.RowDownVoltagePointThree);

                SetNumericUpDownControlValue(numericUpDown_RowDownClampOne, _scanBdProperty.LS9935Data.RowDownVoltageClampPointOne);
                SetNumericUpDownControlValue(numericUpDown_RowDownClampTwo, _scanBdProperty.LS9935Data.RowDownVoltageClampPointTwo);
                SetNumericUpDownControlValue(numericUpDown_RowDownClampThree, _scanBdProperty.LS9935Data.RowDownVoltageClampPointThree);

                // The ShadowThree lower bound depends on the decode type. With OEHiLevel 5 and
                // OELoLevel 5 it is 7 for 6865ZK (5+2) and 10 otherwise. The bound is set before
                // the value is written, so the value is checked against the new limit.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType6865ZK)
                {
                    numericUpDown_ShadowThree.Minimum = _scanBdProperty.LS9935Data.OEHiLevel + 2;
                }
                else
                {
                    numericUpDown_ShadowThree.Minimum = _scanBdProperty.LS9935Data.OEHiLevel + _scanBdProperty.LS9935Data.OELoLevel;
                }
                label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum.ToString() + ")";
                SetNumericUpDownControlValue(numericUpDown_ShadowThree, _scanBdProperty.LS9935Data.ShadowThree);
                SetNumericUpDownControlValue(numericUpDown_shadow, _scanBdProperty.LS9935Data.ShadowZone);
                SetNumericUpDownControlValue(numericUpDown_LineShadow, _scanBdProperty.LS9935Data.RowShadow);

            }
            }
            catch(Exception ex)
            {
                // Any failure while filling controls is discarded here; the flag is still cleared
                // below.
                ex.ToString();
            }
            finally
            {
                // Also runs when an exception was swallowed above.
                _isChange = false;
            }
        }

        /// <summary>
        /// 界面参数发生改变时更新逻辑参数以及扫描板属性中的属性
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Both the board and the sender must be set; otherwise nothing is rebuilt or raised.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _scanBdCapability = new ScannerCapability9929();
                // A new capability is built from the board property and the sender's field rate.
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Runs only during Load or UpdateParameters. It brings the chip's 3D value in line
                // with the sender: normal data with 3D enabled, or non-normal data with 3D
                // disabled, triggers UpDate3DParam with the matching value.
                if (_ls9935Special != null&&_isIntialUI)
                {
                    if ((_ls9935Special.ls9935Data.Value3D == LS9935Data.NORMALVALUE3D && _senderProperty.Is3DEnable)
                    || (_ls9935Special.ls9935Data.Value3D != LS9935Data.NORMALVALUE3D && _senderProperty.Is3DEnable == false))
                    {
                        _ls9935Special.UpDate3DParam((_senderProperty.Is3DEnable ? LS9935Data.B3DVALUE3D : LS9935Data.NORMALVALUE3D));
                    }
                    // Copies the 3D-adjusted data into the property, so the board matches the
                    // sender.
                    _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                }


                if (this.CapValueChanged != null)
                {
                    this.CapValueChanged(this, new EventArgs());
                    // The shift length shown is taken from the board's ShiftUnitNum. Setting the
                    // text raises the shift-length handler, which ignores it while _isChange or
                    // _isIntialUI is set.
                    _scanBdProperty.LS9935Data.ShiftLenth = _scanBdProperty.ShiftUnitNum;
                    textBox_moveStepLength.Text = _scanBdProperty.LS9935Data.ShiftLenth.ToString();
                }



                
            }
        }

        public virtual void UpdateParameters()
        {
            // Reloads as on Load, then rebuilds the capability while _isIntialUI is still set, so
            // the 3D sync runs and gamma defaults are not pushed.
            _isIntialUI = true;
            InitalizaFromDat();
            UpdateCapability();
            _isIntialUI = false;
        }

        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox_Frame.Text == "")
            {
                return;
            }
            if (_isChange || _ls9935Special == null)
            {
                if (_ls9935Special != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
                return;
            }
            int i = 0;
            if (!int.TryParse(this.textBox_Frame.Text, out i))
            {
                textBox_Frame.Text = "60";
                return;
            }
            if (Convert.ToInt32(this.textBox_Frame.Text) >= 30)
            {
                _ls9935Special.ls9935Data.FriedFreuquance = Convert.ToInt32(this.textBox_Frame.Text);
                _ls9935Special.UpdateFieldFrequency(Convert.ToInt32(this.textBox_Frame.Text));
                _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                UpdateParamtersUI();
                UpdataGamma();
            }
        }

        /// <summary>
        /// Copies the calculator's timing results into the board property: Factor, subframes, clock
        /// division, and BitsNum repeated into all eight SubFieldPart bytes. It then rebuilds the
        /// capability. The byte casts keep only the low 8 bits of larger values.
        /// </summary>
        private void GetDataToScanBP()
        {
            this._scanBdProperty.RefNumPerVs = _ls9935Special.ls9935Data.Factor;
            this._scanBdProperty.SubFields = _ls9935Special.ls9935Data.SubFrameNum;
            this._scanBdProperty.DclkUnitCycle = (byte)_ls9935Special.ls9935Data.FrequenceDivsion;
            byte byNum = (byte)_ls9935Special.ls9935Data.BitsNum;
            byte[] byTmp = new byte[] { byNum, byNum, byNum, byNum, byNum, byNum, byNum, byNum };
            _scanBdProperty.SubFieldPart = byTmp;
            _scanBdProperty.ShiftUnitNum = _ls9935Special.ls9935Data.ShiftLenth;
            UpdateCapability();
        }

        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            // Ignored while the UI is being filled or before the calculator exists.
            if (_isChange || _ls9935Special == null)
            {
                return;
            }
            if (textBox_sysClkAndPhase.Text == "")
            {
                return;
            }
            int i = 0;
            // Non-numeric text is replaced by "125". That fires this handler again, which then
            // applies 125.
            if (!int.TryParse(this.textBox_sysClkAndPhase.Text, out i))
            {
                textBox_sysClkAndPhase.Text = "125";
                return;
            }
            // The system clock is stored and recomputed. The data is copied to the property before
            // the refresh, so the refresh shows the new values.
            _ls9935Special.ls9935Data.SystemClock = Convert.ToInt32(this.textBox_sysClkAndPhase.Text);
            _ls9935Special.UpdateSystemClock(Convert.ToInt32(this.textBox_sysClkAndPhase.Text));
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
            UpdateParamtersUI();
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When UpdateParamtersUI itself changes the selection, this only pushes the
            // calculator's timing results into the board via GetDataToScanBP and treats nothing as
            // a user edit.
            if (_isChange || _ls9935Special == null)
            {
                if (_ls9935Special != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
                return;
            }
            // The selected item is the two-decimal string that was added during the refresh.
            _ls9935Special.ls9935Data.ShiftClock = Convert.ToDouble(this.comboBox_ShiftClock.SelectedItem);
            _ls9935Special.UpdateShiftClock(Convert.ToDouble(this.comboBox_ShiftClock.SelectedItem));
            int newConpensate = _ls9935Special.GetDefaultClock();
            // The suggested clock phase is applied only when it lies in 0..31. Setting the control
            // fires its handler, which applies the phase and refreshes before this method
            // continues.
            if (newConpensate >= 0 && newConpensate <= 31)
            {
                numericUpDown_Conpensate.Value = newConpensate;
            }
            // The row clock phase is recomputed for the new shift clock before the final
            // recompute.
            _ls9935Special.ls9935Data.LineClockPhase = _ls9935Special.GetRowDefaultClock();

            UpdataParam();
        }
        
        private void textBox_moveStepLength_TextChanged(object sender, EventArgs e)
        {
            // Also ignored during initial loading, when UpdateCapability writes this text.
            if (_isChange || _ls9935Special == null||_isIntialUI)
            {
                return;
            }
            if (textBox_moveStepLength.Text == "")
            {
                return;
            }
            int i = 0;
            if (!int.TryParse(this.textBox_moveStepLength.Text, out i))
            {
                // Non-numeric text is replaced by "64", which re-enters this handler as a valid
                // value.
                textBox_moveStepLength.Text = "64";
                return;
            }
            int temp = Convert.ToInt32(this.textBox_moveStepLength.Text);
            // Only multiples of 16 from 16 up are applied: 48 is taken, while 40 and 8 are ignored
            // silently.
            if ((temp >= 16 && temp % 16 == 0))
            {
                // When the length changes, a new compensate value is computed and copied to the
                // property before the new length is stored in the calculator data.
                if ((_ls9935Special.ls9935Data.ShiftLenth != temp))
                {
                    double newCompensatevalue = _ls9935Special.GetDefaultConpensate();
                    _ls9935Special.ls9935Data.CompensateValue = newCompensatevalue;
                    _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                }
                _ls9935Special.ls9935Data.ShiftLenth = Convert.ToInt32(this.textBox_moveStepLength.Text);
                // A nonzero result from UpdateShiftLength shows an error and stops. The new length
                // stays in the calculator's data but is not copied to the property or shown.
                if (_ls9935Special.UpdateShiftLength(Convert.ToInt32(this.textBox_moveStepLength.Text)) != 0)
                {
                    string strError = "移位时钟太小，请提高移位时钟！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strError, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                UpdataParam();
                UpdateParamtersUI();
                // After a valid change, the gamma defaults are re-derived for the new timing.
                UpdataGamma();
            }
        }


        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9935Special == null)
            {
                return;
            }
            if (textBox_minGama.Text == "")
            {
                return;
            }
            int i = 0;
            if (!int.TryParse(this.textBox_minGama.Text, out i))
            {
                // Non-numeric text is replaced by "2", which re-enters this handler and is
                // applied.
                textBox_minGama.Text = "2";
                return;
            }
            _ls9935Special.ls9935Data.GammaStartValue = Convert.ToInt32(this.textBox_minGama.Text);
            _ls9935Special.UpdateGammaStartValue(Convert.ToInt32(this.textBox_minGama.Text));
            UpdataParam();
        }
        /// <summary>
        /// Shared tail of most edits: a non-full reinitialise of the calculator, a copy of its data
        /// into the property, then a full UI refresh under _isChange.
        /// </summary>
        private void UpdataParam()
        {
            _ls9935Special.Initailize(false);
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
            UpdateParamtersUI();
        }


        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9935Special == null)
            {
                return;
            }
            // The control cannot go below 1, so a zero step never reaches the calculator.
            _ls9935Special.ls9935Data.GammaShift = Convert.ToInt32(this.textBox_GammaStep.Value);
            _ls9935Special.UpdateGammaLengthValue(Convert.ToInt32(this.textBox_GammaStep.Value));
            UpdataParam();
        }

        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9935Special == null)
            {
                return;
            }
            // The selected item is the integer string added during the refresh.
            int maxRefresh = Convert.ToInt32(this.comboBox_MaxRefresh.SelectedItem);
            _ls9935Special.ls9935Data.MaxRefreshRate = maxRefresh;
            _ls9935Special.UpdateMaxRefresh(maxRefresh);
            UpdataParam();
            // A new refresh rate also resets the gamma start and step to the calculator's
            // defaults.
            UpdataGamma();
        }

        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9935Special == null)
            {
                return;
            }
            // The value is limited to 0..63 by the control's range.
            int compensateValue = (int)numericUpDown_Conpensate.Value;
            _ls9935Special.ls9935Data.ClockPhase = compensateValue;
            _ls9935Special.UpdateClockPhase(compensateValue);
            UpdataParam();
        }

        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9935Special == null)
            {
                return;
            }
            int newConpensate = _ls9935Special.GetDefaultClock();
            // Accepts the full 0..63 range of the control. Setting the value applies it through
            // the ValueChanged handler, and no event fires if the value is unchanged.
            if (newConpensate >= 0 && newConpensate <= 63)
            {
                numericUpDown_Conpensate.Value = newConpensate;
            }
        }

        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9935Special == null)
            {
                return;
            }
            UpdataGamma();
        }
        private void UpdataGamma()
        {
            // Skipped during loading, so stored gamma values are not overwritten by defaults.
            if (_isIntialUI)
            {
                return;
            }
            int gammaMin, gammaShift;
            _ls9935Special.GetGammaDefaultClock(out gammaMin, out gammaShift);
            // Writing these controls fires their handlers, which pass the defaults to the
            // calculator and refresh. A step outside the control's range of 1..9999 would throw.
            textBox_minGama.Text = gammaMin.ToString();
            textBox_GammaStep.Value = gammaShift;
        }

        private void UpdateGammaParam()
        {
            int gammaMin, gammaShift;
            _ls9935Special.GetGammaDefaultClock(out gammaMin, out gammaShift);
            textBox_minGama.Text = gammaMin.ToString();
            textBox_GammaStep.Value = gammaShift;
            
            _ls9935Special.ls9935Data.GammaStartValue = Convert.ToInt32(this.textBox_minGama.Text);
            _ls9935Special.UpdateGammaStartValue(Convert.ToInt32(this.textBox_minGama.Text));
            _ls9935Special.ls9935Data.GammaShift = Convert.ToInt32(this.textBox_GammaStep.Value);
            _ls9935Special.UpdateGammaLengthValue(Convert.ToInt32(this.textBox_GammaStep.Value));
        }

        private void numericUpDown_OEHiLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            int nOEHiLevel = (int)numericUpDown_OEHiLevel.Value;
            _ls9935Special.ls9935Data.OEHiLevel = nOEHiLevel;
            // The OE level is applied, the calculator is fully reinitialised, and then the shared
            // recompute runs. The minimum pulse and shadow limits follow from the new high and low
            // levels.
            _ls9935Special.UpdateOEHiLevel(nOEHiLevel);
            _ls9935Special.Initailize(true);
            UpdataParam();
            SetminPulseLimit(_ls9935Special.ls9935Data.OEHiLevel, _ls9935Special.ls9935Data.OELoLevel);
        }

        private void numericUpDown_OELoLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            int nOELoLevel = (int)numericUpDown_OELoLevel.Value;
            _ls9935Special.ls9935Data.OELoLevel = nOELoLevel;
            // Same sequence as the high level. The low level also becomes the minimum accepted
            // pulse width.
            _ls9935Special.UpdateOELoLevel(nOELoLevel);
            _ls9935Special.Initailize(true);
            UpdataParam();
            SetminPulseLimit(_ls9935Special.ls9935Data.OEHiLevel, _ls9935Special.ls9935Data.OELoLevel);
        }

        private void comboBox_FlashTotal_DropDownClosed(object sender, EventArgs e)
        {
            // The selection is null when the list is empty. Nothing happens unless a different
            // slot was chosen.
            ComboBoxDataSet cbm = (ComboBoxDataSet)this.comboBox_FlashTotal.SelectedItem;
            if (cbm != null)
            {
                int index = (int)cbm.Data;
                if (index != _ls9935Special.ls9935Data.CurFlashIndex)
                {
                    _ls9935Special.ls9935Data.CurFlashIndex = index;
                    // A slot switch reinitialises the calculator and reruns its parameter update
                    // before the property and UI are refreshed.
                    _ls9935Special.SetCurFlashIndex(index);
                    _ls9935Special.Initailize(false);
                    _ls9935Special.UpdateParamaters(false);
                    _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                    UpdateParamtersUI();
                }
            }
        }

        private void checkBox_Is9935Simplied_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            _ls9935Special.SetJianMode(_ls9935Special.ls9935Data.IsSimplyfy);
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
        }

        private void textBox_minPulse_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            if (textBox_minPulse.Text == "")
            {
                return;
            }
            int i = 0;
            if (!int.TryParse(this.textBox_minPulse.Text, out i))
            {
                // Non-numeric text is replaced by "5", which re-enters this handler.
                textBox_minPulse.Text = "5";
                return;
            }
            int temp = Convert.ToInt32(this.textBox_minPulse.Text);
            // Widths below OELoLevel are ignored silently. With OELoLevel 5, typing "3" changes
            // nothing while "12" is applied; no UI refresh follows.
            if (temp >= _ls9935Special.ls9935Data.OELoLevel)
            {
                _ls9935Special.ls9935Data.MinWidth = temp;
                _ls9935Special.UpdateMinPlus(temp);
                _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
            }
        }
        private void checkBox_PulseModify_CheckedChanged(object sender, EventArgs e)
        {
            // The pulse controls are only shown while the box is checked; their values are kept
            // when hidden.
            panel_PulseModify.Visible = checkBox_PulseModify.Checked;
        }

        private void SetminPulseLimit(int valHight, int valLow)
        {
            // Builds the range labels. With high 5 and low 4, the pulse label reads "(4~63)" and
            // both shadow labels read "( >=9)". This reads _scanBdProperty, so the property must
            // be set.
            this.label_minPulseL.Text = "(" + valLow.ToString() + "~63" + ")";
            this.label_LineShadowLimit.Text = "( >=" + (valHight + valLow).ToString() + ")";
            this.label_shadowArange.Text = "( >=" + (valHight + valLow).ToString() + ")";
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType6865ZK)
            {
                // Same decode-type rule for the ShadowThree bound as in UpdateParamtersUI. Raising
                // the minimum lifts a smaller current value up to it.
                numericUpDown_ShadowThree.Minimum = valHight + 2;
            }
            else
            {
                numericUpDown_ShadowThree.Minimum = valHight + valLow;
            }
            this.label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum.ToString() + ")";
        }


        /// <summary>
        /// DCLK占空比
        /// </summary>
        private void comboBoxWithTooltip_DutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            // The selected index, not the text, is the stored duty setting; it indexes
            // DutyRationList.
            int index = this.comboBoxWithTooltip_DutyCycle.SelectedIndex;
            _ls9935Special.ls9935Data.DutyRation = index;
            _ls9935Special.UpdateDutyRation(index);
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
        }
        /// <summary>
        /// 行消影时间
        /// </summary>
        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            int num = (int)numericUpDown_LineShadow.Value;
            _ls9935Special.ls9935Data.RowShadow = num;
            // Order matters: the row shadow is applied first, then the bank preset and the
            // compensate value are recomputed from it, and only then is the result copied to the
            // property.
            _ls9935Special.UpdateRowShadow(num);
            SetBankPreset();
            GetDefaultConpensate();
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
        }

        private void SetBankPreset()
        {
            // Unlike the other setters, this has no _isChange guard, so it also runs when
            // UpdateParamtersUI sets the row controls.
            _ls9935Special.UpdateBankPreset(null, 0);
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
        }

        private void GetDefaultConpensate()
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }

            // The compensate value is re-derived from the calculator's current state and copied to
            // the property.
            double newConpensatevalue = _ls9935Special.GetDefaultConpensate();
            _ls9935Special.ls9935Data.CompensateValue = newConpensatevalue;
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
        }

        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            // The value is already at or above the minimum set by SetminPulseLimit.
            int num = (int)numericUpDown_ShadowThree.Value;
            _ls9935Special.ls9935Data.ShadowThree = num;
            _ls9935Special.UpdateShadowThree(num);
            SetBankPreset();
        }

        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            int num = (int)numericUpDown_shadow.Value;
            _ls9935Special.ls9935Data.ShadowZone = num;
            _ls9935Special.UpdateShadowZone(num);
            SetBankPreset();
        }

        private void numericUpDown_RowDownVoltagePointOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three voltage controls sends all three current values, so any one change
            // re-applies the whole set.
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        private void numericUpDown_RowDownVoltagePointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        private void numericUpDown_RowDownVoltagePointThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        private void numericUpDown_RowDownClampOne_ValueChanged(object sender, EventArgs e)
        {
            // The clamp controls behave the same way, sending all three clamp values together.
            SetRowDownClamp();
            SetBankPreset();
        }

        private void numericUpDown_RowDownClampTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
            SetBankPreset();
        }

        private void numericUpDown_RowDownClampThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
            SetBankPreset();
        }

        private void SetRowDownVoltagePoint()
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            // Hidden second and third controls still pass their values to the calculator.
            int pointOne = (int)numericUpDown_RowDownVoltagePointOne.Value;
            int pointTwo = (int)numericUpDown_RowDownVoltagePointTwo.Value;
            int pointThree = (int)numericUpDown_RowDownVoltagePointThree.Value;
            _ls9935Special.ls9935Data.RowDownVoltagePointOne = pointOne;
            _ls9935Special.ls9935Data.RowDownVoltagePointTwo = pointTwo;
            _ls9935Special.ls9935Data.RowDownVoltagePointThree = pointThree;
            _ls9935Special.UpdateRowDownVoltagePoint(pointOne, pointTwo, pointThree);
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);

        }

        private void SetRowDownClamp()
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }
            int clampOne = (int)numericUpDown_RowDownClampOne.Value;
            int clampTwo = (int)numericUpDown_RowDownClampTwo.Value;
            int clampThree = (int)numericUpDown_RowDownClampThree.Value;
            _ls9935Special.ls9935Data.RowDownVoltageClampPointOne = clampOne;
            _ls9935Special.ls9935Data.RowDownVoltageClampPointTwo = clampTwo;
            _ls9935Special.ls9935Data.RowDownVoltageClampPointThree = clampThree;
            _ls9935Special.UpdateRowDownVoltageClampPoint(clampOne, clampTwo, clampThree);
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
        }

        private void UpdateUIShowByDecodeType(DecodeType decodeType)
        {
            // These decode types use three row groups, so the second and third mode, voltage and
            // clamp controls are shown.
            if (decodeType == DecodeType.DecType699AK
                 || decodeType == DecodeType.DecType697 || decodeType == DecodeType.DecType6863ZK)
            {
                comboBox_RowEliminateModeTwo.Visible = true;
                comboBox_RowEliminateModeThree.Visible = true;
                numericUpDown_RowDownVoltagePointTwo.Visible = true;
                numericUpDown_RowDownVoltagePointThree.Visible = true;
                // The range label is moved to the right edge of the last visible control: 229 + 44
                // gives X 273 with three groups, and 128 + 42 gives X 170 with one.
                label_RowDownVoltagePointLimit.Location = new Point((numericUpDown_RowDownVoltagePointThree.Location.X +
                                                 numericUpDown_RowDownVoltagePointThree.Size.Width), label_RowDownVoltagePointLimit.Location.Y);
                numericUpDown_RowDownClampTwo.Visible = true;
                numericUpDown_RowDownClampThree.Visible = true;
                label_RowDownClampLimit.Location = new Point((numericUpDown_RowDownClampThree.Location.X +
                                                 numericUpDown_RowDownClampThree.Size.Width), label_RowDownClampLimit.Location.Y);
            }
            else
            {
                comboBox_RowEliminateModeTwo.Visible = false;
                comboBox_RowEliminateModeThree.Visible = false;
                numericUpDown_RowDownVoltagePointTwo.Visible = false;
                numericUpDown_RowDownVoltagePointThree.Visible = false;
                label_RowDownVoltagePointLimit.Location = new Point((numericUpDown_RowDownVoltagePointOne.Location.X +
                                                 numericUpDown_RowDownVoltagePointOne.Size.Width), label_RowDownVoltagePointLimit.Location.Y);
                numericUpDown_RowDownClampTwo.Visible = false;
                numericUpDown_RowDownClampThree.Visible = false;
                label_RowDownClampLimit.Location = new Point((numericUpDown_RowDownClampOne.Location.X +
                                                 numericUpDown_RowDownClampOne.Size.Width), label_RowDownClampLimit.Location.Y);
            }
        }

        private void SetRowDownVoltagePointOneRange(DecodeType decodeType)
        {
            // These decode types allow voltage points 0..7; all others allow 0..3. The label text
            // is changed to match.
            if (decodeType == DecodeType.DecType16Bit || decodeType == DecodeType.DecType5954A_1
                 || decodeType == DecodeType.DecType699AK
                 || decodeType == DecodeType.DecType6863A || decodeType == DecodeType.DecType697)
            {
                numericUpDown_RowDownVoltagePointOne.Maximum = 7;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 7;
                numericUpDown_RowDownVoltagePointThree.Maximum = 7;
                label_RowDownVoltagePointLimit.Text = "(0~7)";
            }
            else
            {
                numericUpDown_RowDownVoltagePointOne.Maximum = 3;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 3;
                numericUpDown_RowDownVoltagePointThree.Maximum = 3;
                label_RowDownVoltagePointLimit.Text = "(0~3)";
            }            
        }

        private void SetRowEliminateMode()
        {
            if (_ls9935Special == null || _isChange)
            {
                return;
            }

            // SelectedIndex is the mode value; it is -1 when a combo has no selection.
            int modeOne = comboBox_RowEliminateModeOne.SelectedIndex;
            int modeTwo = comboBox_RowEliminateModeTwo.SelectedIndex;
            int modeThree = comboBox_RowEliminateModeThree.SelectedIndex;
            _ls9935Special.ls9935Data.RowEliminateModeOne = modeOne;
            _ls9935Special.ls9935Data.RowEliminateModeTwo = modeTwo;
            _ls9935Special.ls9935Data.RowEliminateModeThree = modeThree;
            _ls9935Special.UpdateRowEliminateMode(modeOne, modeTwo, modeThree);
            _ls9935Special.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
        }

        private void comboBox_RowEliminateModeOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode combo sends all three modes and then recomputes the bank preset.
            SetRowEliminateMode();
            SetBankPreset();
        }

        private void comboBox_RowEliminateModeTwo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
            SetBankPreset();
        }

        private void comboBox_RowEliminateModeThree_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
            SetBankPreset();
        }

    }
}
