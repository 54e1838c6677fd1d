/*
 * Lets the user edit driver-chip parameters that are stored in a scan board property's LS9960Data,
 * using an LS9960SpecialParamterCaculate instance to recompute dependent values. On load,
 * InitalizaFromDat clones the board data into the calculator, reads parameters, clones the result
 * back, and fills the controls. Each edit handler follows the same steps: write the new value into
 * the calculator's data, call the matching Update method, copy the data back into the board
 * property, then refresh the displayed values. The _isChange flag is raised while code fills
 * controls, so handlers ignore those programmatic changes. SaveParameter recomputes the parameters
 * and writes a gamma table file, and UpdateCapability rebuilds the scanner capability from the
 * board property and sender field rate.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LS9960Caculater;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    public partial class UC_Capability_DriverChip9960 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 变量定义
        /// <summary>
        /// Board property whose LS9960Data holds the committed chip parameters. Handlers read it
        /// without a null check once the calculator exists, so it should be assigned before the
        /// control loads.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        private ClockAndPhaseValue _clkAndPhase;

        private SenderProperty _senderProperty;

        /// <summary>
        /// Filled by UpdateLanguage. The serial-connect warnings look up their localized text here
        /// by key.
        /// </summary>
        protected Hashtable _hsTable;

        /// <summary>
        /// Filled by UpdateLanguage from the proxy language file's ProtocolEnum_Interface section.
        /// </summary>
        protected Hashtable _hsProtocalTable;

        /// <summary>
        /// Created at declaration so ScanBdCapability returns an object even before
        /// UpdateCapability runs. UpdateCapability replaces it with a new instance instead of
        /// updating it in place.
        /// </summary>
        private ScannerCapability5042 _scanBdCapability = new ScannerCapability5042();

        /// <summary>
        /// Set by UpdateParamtersUI while it writes into controls. Every edit handler returns early
        /// while it is true, so filling the form does not push values back into the calculator.
        /// </summary>
        private bool _isChange = false;

        /// <summary>
        /// Working calculator with its own copy of the chip data. It is null until InitalizaFromDat
        /// runs, and handlers do nothing while it is null.
        /// </summary>
        private LS9960SpecialParamterCaculate _ls9960Special;

        #endregion 变量定义

        #region 属性

        public IScanBoardCapability ScanBdCapability
        {
            get 
            {
                return _scanBdCapability;
            }
        }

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

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Write-only. UpdateCapability uses only its FieldRate and does nothing at all while this
        /// is null.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
            }
        }
        #endregion 属性

        #region 事件
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Evaluated on every read through IsAllParasValid; nothing is cached.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }
        #endregion 事件

        #region 构造函数

        public UC_Capability_DriverChip9960()
        {
            // Static setting on the calculator class, made before InitializeComponent creates the
            // controls and wires their events.
            LS9960SpecialParamterCaculate.Set3or2Level(2);
            InitializeComponent();
        }
        #endregion 构造函数
        #region 公开方法

        /// <summary>
        /// Reloads the parent form's texts, then fills both string tables from the two given files.
        /// It returns true in every case.
        /// </summary>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.ParentForm);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String",
                                                                 out this._hsTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface",
                                                                            out this._hsProtocalTable);
            return true;
        }

        /// <summary>
        /// Runs only when both the board property and the sender property are set. In that case it
        /// builds a fresh capability from the board property and field rate, then raises
        /// CapValueChanged; otherwise nothing happens and no event fires.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _scanBdCapability = new ScannerCapability5042();
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this,new EventArgs());
                }
            }
        }

        /// <summary>
        /// 从dat初始化
        /// </summary>
        public void InitalizaFromDat()
        {
            // isNewLd is true only when no board property has been assigned, and it is passed to
            // ReadParamaters.
            bool isNewLd = false;
            if (_ls9960Special == null)
            {
                _ls9960Special = new LS9960SpecialParamterCaculate();
            }
            if (_scanBdProperty == null)
            {
                isNewLd = true;
            }

            if (_scanBdProperty != null)
            {
                // Cloned so the calculator works on its own copy; the board data stays untouched
                // until the clone back below.
                _ls9960Special.LS9960Data = (LS9960Data)_scanBdProperty.LS9960Data.Clone();
            }
            _ls9960Special.ReadParamaters(isNewLd);
            //得到从DAT读取的参数后更新DAT 时间换空间
            if (_scanBdProperty != null)
            {
                // The cast applies before the division, so this is a float division: a stored
                // GammaValue of 28 gives 2.8, not 2.
                _ls9960Special.GamaValue = (float)_scanBdProperty.GammaValue/10;
                // Stores the data as read and adjusted by the calculator back into the board
                // property, again as a separate copy.
                _scanBdProperty.LS9960Data = (LS9960Data)_ls9960Special.LS9960Data.Clone();
            }
            
            UpdateParamtersUI();
        }

        private void UpdateParamtersUI()
        {
            // Setting Text and Value below raises TextChanged and ValueChanged; this flag makes
            // those handlers return until it is reset at the end.
            _isChange = true;
            if (_scanBdProperty != null && _scanBdProperty.LS9960Data != null && _ls9960Special != null)
            {
                // Brings the calculator's data in line with the board data before the controls are
                // filled from the board data.
                _scanBdProperty.LS9960Data.CopyTo(_ls9960Special.LS9960Data);
                textBox_Frame.Text = _scanBdProperty.LS9960Data.FriedFreuquance.ToString();
                textBox_BrightEfficiency.Text = _scanBdProperty.LS9960Data.BirghtEfficty.ToString();
                textBox_sysClkAndPhase.Text = _scanBdProperty.LS9960Data.ClkAndPhaseClock.ToString();
                textBox_MaxGama.Text = _scanBdProperty.LS9960Data.MaxGamaValue.ToString();
                textBox_minGama.Text = _scanBdProperty.LS9960Data.MinGamaValue.ToString();
                textBox_MinFreashRate.Text = _scanBdProperty.LS9960Data.MinFreshRate.ToString();
                textBox_MaxFrashRate.Text = _scanBdProperty.LS9960Data.MaxFreshRate.ToString();
                textBox_IcCount.Text = _scanBdProperty.LS9960Data.UnitIcCount.ToString();
                textBox_UnitICOrder.Text = _scanBdProperty.LS9960Data.ICNumberOrder.ToString();
                textBox_contrast.Text = _scanBdProperty.LS9960Data.ContrastValue.ToString();
                //修改串接个数
                if (_scanBdProperty.LS9960Data.ConnnectUnitCount == 0)
                {
                    // The serial-connect control has a Minimum of 1 and a Maximum of 15, and
                    // assigning a Value outside that range throws, so a stored 0 is first raised
                    // to 1.
                    _scanBdProperty.LS9960Data.ConnnectUnitCount = 1;
                }
                numericUpDown_SerialConnectModualNum.Value = _scanBdProperty.LS9960Data.ConnnectUnitCount;
                // The control is written here only when the stored value is below its Minimum of
                // 1; otherwise the control keeps the value it already shows.
                if (_scanBdProperty.LS9960Data.ColElimination < numericUpDown_lineBlankCol.Minimum)
                {
                    numericUpDown_lineBlankCol.Value = numericUpDown_lineBlankCol.Minimum;
                }
                if (_scanBdProperty.LS9960Data.RowElimination < numericUpDown_lineBlankRow.Minimum)
                {
                    numericUpDown_lineBlankRow.Value = numericUpDown_lineBlankRow.Minimum;
                }

                SetNumericUpDownControlValue(numericUpDown_Phase, _scanBdProperty.LS9960Data.ClokPhase);
                //gamma步长
                textBox_GammaStep.Value = _scanBdProperty.LS9960Data.GammaStepupLength;
                //gamma系数
                if ((decimal)_scanBdProperty.LS9960Data.GammaModulus < numericUpDown_GammaModulus9960.Minimum)
                {
                    // The designer range is 1.0 to 4.0 with one decimal place. For example, a
                    // stored 5.0 is shown as 4.0, 0.5 as 1.0, and 2.8 unchanged.
                    numericUpDown_GammaModulus9960.Value = numericUpDown_GammaModulus9960.Minimum;
                }
                else if ((decimal)_scanBdProperty.LS9960Data.GammaModulus > numericUpDown_GammaModulus9960.Maximum)
                {
                    numericUpDown_GammaModulus9960.Value = numericUpDown_GammaModulus9960.Maximum;
                }
                else
                {
                    numericUpDown_GammaModulus9960.Value = (decimal)_scanBdProperty.LS9960Data.GammaModulus;
                }
                // The designer sets no range here, so the NumericUpDown defaults of 0 to 100
                // apply: a stored 120 is shown as 100.
                if (_scanBdProperty.LS9960Data.BrightMaxValue < numericUpDown_maxBrightValue.Minimum)
                {
                    numericUpDown_maxBrightValue.Value = numericUpDown_maxBrightValue.Minimum;
                }
                else if (_scanBdProperty.LS9960Data.BrightMaxValue > numericUpDown_maxBrightValue.Maximum)
                {
                    numericUpDown_maxBrightValue.Value = numericUpDown_maxBrightValue.Maximum;
                }
                else
                {
                    numericUpDown_maxBrightValue.Value = _scanBdProperty.LS9960Data.BrightMaxValue;
                }

                // The list is rebuilt from the data on every full refresh, because the available
                // shift clocks can change when frame rate or system clock change.
                comboBox_ShiftClock.Items.Clear();
                // Index of the first list entry equal to ShiftClock when both are formatted to two
                // decimals. For example, with list 10.0, 12.5, 15.0 and ShiftClock 12.499, both
                // format as "12.50", so sentinel stops at 1.
                int sentinel = 0;
                foreach (double temp in _scanBdProperty.LS9960Data.ShiftClockList)
                {
                    comboBox_ShiftClock.Items.Add(temp.ToString("0.00"));
                }

                foreach (double temp in _scanBdProperty.LS9960Data.ShiftClockList)
                {
                    if (temp.ToString("0.00") == _scanBdProperty.LS9960Data.ShiftClock.ToString("0.00"))
                    {
                        break;
                    }
                    sentinel++;
                }
                // No match leaves sentinel equal to Count, so the last entry is selected instead.
                // With an empty list this gives -1, which clears the selection.
                if (sentinel == _scanBdProperty.LS9960Data.ShiftClockList.Count)
                {
                    comboBox_ShiftClock.SelectedIndex = sentinel - 1;
                }
                else
                {
                    comboBox_ShiftClock.SelectedIndex = sentinel;
                }

              
            }
            _isChange = false;
        }
        /// <summary>
        /// Refreshes the controls first, then rebuilds the capability and raises CapValueChanged if
        /// both properties are set.
        /// </summary>
        public virtual void UpdateParameters()
        {
            UpdateParamtersUI();
            UpdateCapability();
        }

        /// <summary>
        /// 打开载入
        /// </summary>
        private void UC_Capability_DriverChip9960_Load(object sender, System.EventArgs e)
        {
            // Only raises CapValueChanged after loading; the capability object itself is not
            // rebuilt here.
            InitalizaFromDat();
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Fires on every text change of the phase control. The order of steps matters: the value
        /// is stored, the calculator recomputes from it, and only then is the result committed to
        /// the board property.
        /// </summary>
        private void numericUpDown_Phase_TextChanged(object sender, System.EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            _ls9960Special.LS9960Data.ClokPhase = (int)numericUpDown_Phase.Value;
            _ls9960Special.UpdateCloakPhase(_ls9960Special.LS9960Data.ClokPhase);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }
        private void numericUpDown_lineBlankCol_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }
            
            _ls9960Special.LS9960Data.ColElimination = (int)numericUpDown_lineBlankCol.Value;
            _ls9960Special.UpdateEimation(true, _ls9960Special.LS9960Data.ColElimination);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void numericUpDown_lineBlankRow_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            _ls9960Special.LS9960Data.RowElimination = (int)numericUpDown_lineBlankRow.Value;
            _ls9960Special.UpdateEimation(false, _ls9960Special.LS9960Data.RowElimination);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void comboBox_ShiftClock_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            // SelectedItem is one of the "0.00" strings added in UpdateParamtersUI, parsed back
            // with the current culture.
            _ls9960Special.LS9960Data.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
            _ls9960Special.UpdataShiftClock(_ls9960Special.LS9960Data.ShiftClock);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }
        /// <summary>
        /// Lighter refresh used after single-value edits. It updates the derived read-only boxes
        /// and the two blanking values, but does not rebuild the shift clock list or touch
        /// _isChange.
        /// </summary>
        private void UpdateParamUI()
        {
            textBox_MaxFrashRate.Text = _scanBdProperty.LS9960Data.MaxFreshRate.ToString();
            textBox_BrightEfficiency.Text = _scanBdProperty.LS9960Data.BirghtEfficty.ToString();
            textBox_minGama.Text = _scanBdProperty.LS9960Data.MinGamaValue.ToString();
            textBox_MaxGama.Text = _scanBdProperty.LS9960Data.MaxGamaValue.ToString();
            textBox_contrast.Text = _scanBdProperty.LS9960Data.ContrastValue.ToString();
            textBox_MaxFrashRate.Text = _scanBdProperty.LS9960Data.MaxFreshRate.ToString();
            textBox_MinFreashRate.Text = _scanBdProperty.LS9960Data.MinFreshRate.ToString();
            // Values are clamped to the control's range on both sides. Assigning Value can raise
            // the control's changed event, which is why handlers check _isChange.
            SetNumericUpDownControlValue(numericUpDown_lineBlankCol, _scanBdProperty.LS9960Data.ColElimination);
            SetNumericUpDownControlValue(numericUpDown_lineBlankRow, _scanBdProperty.LS9960Data.RowElimination);
        }
        /// <summary>
        /// The plus and minus buttons change the refresh rates only inside the calculator; the new
        /// values reach the board data through CopyTo and become visible through UpdateParamUI.
        /// </summary>
        private void crystalButton_addMaxRefreshRate_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            _ls9960Special.UpdateMaxFreshRate(true);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void crystalButton_miuMaxRefreshRate_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            _ls9960Special.UpdateMaxFreshRate(false);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void crystalButton_addminRefreshRate_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            _ls9960Special.UpdateMinFreshRate(true);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void crystalButton_miuminRefreshRate_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            _ls9960Special.UpdateMinFreshRate(false);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            // Text that is not an integer, including an empty box or partial typing such as "-",
            // is ignored rather than applied.
            if (!int.TryParse(textBox_minGama.Text, out result))
            {
                return;
            }
            if (_isChange || _ls9960Special == null)
            {
                return;
            }
            if (textBox_minGama.Text == "")
            {
                return;
            }
            // The calculator may change other values based on the new start value. Those changes
            // reach the board data and the read-only boxes in the next two lines.
            _ls9960Special.LS9960Data.MinGamaValue = Convert.ToInt32(textBox_minGama.Text);
            _ls9960Special.UpdateMinGama(_ls9960Special.LS9960Data.MinGamaValue);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            _ls9960Special.LS9960Data.BrightMaxValue = (int)numericUpDown_maxBrightValue.Value;
            _ls9960Special.UpdateMaxBrigtValue(_ls9960Special.LS9960Data.BrightMaxValue);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void numericUpDown_SerialConnectModualNum_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            // UpdateConnectUnitCount returns a status code. Codes 1, 6 and 2 are rejections, and
            // for those the calculator's data is reset from the still-unchanged board data, so the
            // rejected count is not kept.
            _ls9960Special.LS9960Data.ConnnectUnitCount = Convert.ToInt32(numericUpDown_SerialConnectModualNum.Value);
            int connectResult = _ls9960Special.UpdateConnectUnitCount(_ls9960Special.LS9960Data.ConnnectUnitCount);
            if (1 == connectResult || 6 == connectResult || 2 == connectResult)
            {
                _scanBdProperty.LS9960Data.CopyTo(_ls9960Special.LS9960Data);
            }
            // For each rejection code, a localized message is read from _hsTable under its own
            // key, the built-in text is used if the key is missing, and the method returns before
            // anything is committed.
            if (1==connectResult)
            {
                string message = "不支持模组间串接或则超出串接最大值!";
                if (!CustomTransform.GetLanguageString("SerialConnectModualNumLimitOne", _hsTable, out message))
                {
                    message = "不支持模组间串接或则超出串接最大值！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (6 == connectResult)
            {
                string message = "PM文件未加载!";
                if (!CustomTransform.GetLanguageString("SerialConnectModualNumLimitTwo", _hsTable, out message))
                {
                    message = "PM文件未加载!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (2 == connectResult)
            {
                string message = "设置失败!";
                if (!CustomTransform.GetLanguageString("SerialConnectModualNumLimitThree", _hsTable, out message))
                {
                    message = "设置失败!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            // Any other code means the count was accepted, so the recomputed data is committed and
            // shown.
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void textBox1_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            // The step is stored and passed to the calculator, then committed like the other
            // edits.
            _ls9960Special.LS9960Data.GammaStepupLength = (int)textBox_GammaStep.Value;
            _ls9960Special.UpdateGammaStep((int)textBox_GammaStep.Value);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamUI();
        }

        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            // Only integer text is considered, and the value is applied only at 30 or above. For
            // example, typing "60" passes through "6", which is ignored, and the change takes
            // effect at "60".
            if (!int.TryParse(textBox_Frame.Text, out result))
            {
                return;
            }
            if (_isChange || _ls9960Special == null)
            {
                return;
            }
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (Convert.ToInt32(textBox_Frame.Text) >= 30)
            {
                _ls9960Special.LS9960Data.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
                _ls9960Special.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
                // After a frame-rate change, the calculator is re-initialized and a full refresh
                // follows, because values such as the shift clock list may depend on it.
                _ls9960Special.Initailize();
                _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
                UpdateParamtersUI();
            }
        }

        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if (!int.TryParse(textBox_sysClkAndPhase.Text, out result))
            {
                return;
            }
            if (_isChange || _ls9960Special == null)
            {
                return;
            }
            if (textBox_sysClkAndPhase.Text == "")
            {
                return;
            }
            // Like the frame-rate handler but with no lower bound: any integer is applied, then
            // the calculator is re-initialized and the whole form is refreshed.
            _ls9960Special.LS9960Data.ClkAndPhaseClock = Convert.ToInt32(textBox_sysClkAndPhase.Text);
            _ls9960Special.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));
            _ls9960Special.Initailize();
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
            UpdateParamtersUI();
        }

        private void crystalButton_RecommandQuhui_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }
            // Setting the text box raises textBox_minGama_TextChanged, which applies the
            // recommended start value through the normal edit path.
            int gammaStartValue =  _ls9960Special.GetGammaStartDefault();
            textBox_minGama.Text = gammaStartValue.ToString(); 
        }

        private void crystalButton_CommandStep_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }
            int gammaStepValue = _ls9960Special.GetGammaStepDefault();
            // Assigning Value raises textBox1_ValueChanged, which applies the step, but only if
            // the value actually differs from the current one.
            textBox_GammaStep.Value = gammaStepValue;
        }

        private void numericUpDown_GammaModulus9960_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9960Special == null)
            {
                return;
            }

            // Commits the gamma modulus to the board data without refreshing the other displayed
            // values.
            _ls9960Special.LS9960Data.GammaModulus = (float)numericUpDown_GammaModulus9960.Value;
            _ls9960Special.UpdateGammaModulus((float)numericUpDown_GammaModulus9960.Value);
            _ls9960Special.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
        }

        #endregion 公开方法

        #region 保存设置变量
        /// <summary>
        /// Does nothing before InitalizaFromDat has created the calculator.
        /// </summary>
        public void SaveParameter()
        {
            if (_ls9960Special == null)
            {
                return;
            }
            // Starts from the board data, so edits committed through the handlers are the ones
            // that get saved.
            _scanBdProperty.LS9960Data.CopyTo(_ls9960Special.LS9960Data);
            //更新gamma表为
            _ls9960Special.UpdateParamaters(true);
            // The recomputed data replaces the board's LS9960Data as a separate clone.
            _scanBdProperty.LS9960Data = (LS9960Data)_ls9960Special.LS9960Data.Clone();

            // Copies GameTable.Length entries into RedGammaTable, which must be at least that long
            // for Array.Copy to succeed.
            Array.Copy(_ls9960Special.LS9960Data.GameTable,0,_scanBdProperty.RedGammaTable,0, _ls9960Special.LS9960Data.GameTable.Length);
            SaveGammaTable();
        }

        /// <summary>
        /// The separators below define the saved file's layout: GammaValue, then "*", then four
        /// "#"-terminated fields (0, 255, the minimum and the maximum), then the table entries
        /// separated by commas.
        /// </summary>
        private static char GAMMADIVIDE = '*';

        private static char GAMMARANGEDIVIDE = '#';

        private static char GAMMATABLEDIVIDE = ',';
        /// <summary>
        /// 保存Gamma表
        /// </summary>
        private void SaveGammaTable()
        {
            // Plain string concatenation, so CONFIG_FOLDER has to end with a path separator. The
            // file is rewritten on every save.
            string path = ConstValue.CONFIG_FOLDER + "Sc6660.gamdat";
            File.Delete(path);
            // The listener opens the file for writing; the earlier delete ensures the output
            // starts empty.
            TextWriterTraceListener writer = new TextWriterTraceListener(path, "GammaValueFile");
            writer.Flush();
            try
            {
                // The table is computed from the saved modulus, minimum, step and maximum. For
                // example, GammaValue 28, minimum 5, maximum 200 and table 0,3,9 produce
                // "28*0#255#5#200#0,3,9".
                int[] gammaTale = _ls9960Special.GetNewGammaTable(_scanBdProperty.LS9960Data.GammaModulus,_scanBdProperty.LS9960Data.MinGamaValue,_scanBdProperty.LS9960Data.GammaStepupLength,_scanBdProperty.LS9960Data.MaxGamaValue,0);
                writer.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                writer.Write(0.ToString() + GAMMARANGEDIVIDE);
                writer.Write(255.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_scanBdProperty.LS9960Data.MinGamaValue.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_scanBdProperty.LS9960Data.MaxGamaValue.ToString() + GAMMARANGEDIVIDE);
                if (gammaTale != null)
                {
                    // Every entry except the last is followed by a comma, so the line has no
                    // trailing separator.
                    for (int i = 0; i < gammaTale.Length-1; i++)
                    {
                        writer.Write(gammaTale[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    writer.Write(gammaTale[gammaTale.Length-1].ToString());
                }
                writer.Flush();
                writer.Close();
            }
            catch
            {
                // On any failure, the writer is closed and the partly written file is deleted
                // before the exception is rethrown to the caller.
                writer.Flush();
                writer.Close();
                File.Delete(path);
                throw;
            }
        }

        #endregion 保存设置变量
    }
}
