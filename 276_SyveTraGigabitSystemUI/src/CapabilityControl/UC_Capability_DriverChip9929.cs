/*
 * Edits the driver-chip parameters of one scan board through an LS9929SpecialParamterCaculate
 * instance, which holds a working LS9929Data and recomputes dependent values. The host hands in a
 * ScanBoardProperty and sender settings. InitalizaFromDat clones the property's LS9929Data into
 * the calculator, and UpdateParamtersUI then fills the controls from the property. Each control
 * handler writes its value into the calculator's data, calls the matching Update method and copies
 * the result back into the property, often followed by a full UI refresh. The _isChange flag keeps
 * those refreshes from re-entering the handlers, and _isIntialUI marks loading passes;
 * SaveParameter commits the data and writes a gamma table file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LS9929Caculater;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    public partial class UC_Capability_DriverChip9929 : UC_Capability_Base,ICapabilityUserControl
    {
        #region Constructor
        public UC_Capability_DriverChip9929()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each UpdateCapability call replaces the backing object, so a reference read before a
        /// later UpdateCapability call still points at the replaced object.
        /// </summary>
        public SyveTra.GigabitSystem.Common.IScanBoardCapability ScanBdCapability
        {
            get
            {
                return _scanBdCapability;
            }
        }

        /// <summary>
        /// Must be set before Load or UpdateParameters for the controls to be filled. While it is
        /// null, InitalizaFromDat reads parameters with needInitalize set, and UpdateParamtersUI
        /// leaves the controls as designed.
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

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Needed together with ScanBdProperty for UpdateCapability, and for the shift-clock and
        /// field-rate handlers to push derived values into the property. While it is null, those
        /// steps are skipped.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
            }
        }
        #region event
        /// <summary>
        /// Raised once at the end of Load and on each UpdateCapability call with both inputs set.
        /// In UpdateCapability, having any subscriber is also what triggers copying ShiftUnitNum
        /// into ShiftLenth.
        /// </summary>
        public event EventHandler CapValueChanged;
        #endregion

        public bool IsParametersValidate
        {
            get {
                return IsAllParasValid();
            }
        }

        public Dictionary<ScannerFunctionListEnum,bool> ScannerFunctionDic
        {
            set            
            {
                _scannerFunctionDic = value;
            }
        }


        #endregion

        #region  Fields
        private ScanBoardProperty _scanBdProperty;
        private ClockAndPhaseValue _clkAndPhase;
        private SenderProperty _senderProperty;
        /// <summary>
        /// Language tables read by UpdateLanguage; _hsTable supplies the row-eliminate mode
        /// captions.
        /// </summary>
        protected Hashtable _hsTable;
        protected Hashtable _hsProtocalTable;
        /// <summary>
        /// True for the duration of UpdateParamtersUI. While it is set, most handlers return at
        /// once, so assigning control values in code does not feed back into the calculator.
        /// </summary>
        private bool _isChange;
        /// <summary>
        /// True during Load and UpdateParameters. It lets UpdateCapability sync the 3D setting,
        /// makes UpdataGamma do nothing and makes the shift-length box ignore edits.
        /// </summary>
        private bool _isIntialUI;
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        /// <summary>
        /// Created on the first InitalizaFromDat and kept afterwards; handlers treat null as not
        /// yet loaded and return.
        /// </summary>
        private LS9929SpecialParamterCaculate _ls9929Special;
        private ScannerCapability9929 _scanBdCapability = new ScannerCapability9929();
        /// <summary>
        /// Four captions shared by all three row-eliminate combo boxes. A combo's SelectedIndex is
        /// the mode number stored in LS9929Data, so an item's position in this array is its stored
        /// mode number.
        /// </summary>
        private string[] _rowEliminateMode = new string[] { "关闭", "默认", "增强", "最强"};
        /// <summary>
        /// Separators for the gamma file written by SaveGammaTable: '*' after the gamma value, '#'
        /// after each range field and ',' between table entries.
        /// </summary>
        private const Char GAMMADIVIDE = '*';
        private const Char GAMMARANGEDIVIDE = '#';
        private const Char GAMMATABLEDIVIDE = ',';
        #endregion

        #region Methods
        #region 功能函数
        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Before the control has loaded there is no calculator, and nothing is saved.
            if (_ls9929Special == null)
            {
                return;
            }


            // The scan type comes from the module settings rather than the calculator, so it is
            // copied in before recomputing.
            _scanBdProperty.LS9929Data.ScanType = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // The property's data is pushed into the calculator and UpdateParamaters(true)
            // recomputes it. A clone of the calculator's data is then stored back in the property.
            _scanBdProperty.LS9929Data.CopyTo(_ls9929Special.ls9929Data);
            _ls9929Special.UpdateParamaters(true);
            _scanBdProperty.LS9929Data = (LS9929Data)_ls9929Special.ls9929Data.Clone();

            // For any gamma value other than 254, the calculator's table is copied into
            // RedGammaTable and then written to the gamma file. RedGammaTable must be at least as
            // long as GameTable, or Array.Copy throws.
            if (_scanBdProperty.GammaValue != 254)
            {
                Array.Copy(_ls9929Special.ls9929Data.GameTable, 0, _scanBdProperty.RedGammaTable, 0, _ls9929Special.ls9929Data.GameTable.Length);
                SaveGammaTable();
            }
        }

        /// <summary>
        /// Reloads the parent form's language and the two string tables, then replaces the four
        /// row-eliminate captions. A failed lookup keeps the built-in caption, so the array always
        /// holds four strings. The new captions reach the combo boxes only on the next
        /// UpdateParamtersUI, which clears and refills them. Returns true on every path.
        /// </summary>
        public virtual bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.ParentForm);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);

            //行消影模式
            string rowEliminateMode = string.Empty;
            // Keys are looked up exactly as spelled here, including "Ehanced" and "MostEhanced". A
            // key missing from the table leaves the default text in place.
            if (!CustomTransform.GetLanguageString("Close", _hsTable, out rowEliminateMode))
            {
                rowEliminateMode = "关闭";
            }
            _rowEliminateMode[0] = rowEliminateMode;

            if (!CustomTransform.GetLanguageString("Default", _hsTable, out rowEliminateMode))
            {
                rowEliminateMode = "默认";
            }
            _rowEliminateMode[1] = rowEliminateMode;

            if (!CustomTransform.GetLanguageString("Ehanced", _hsTable, out rowEliminateMode))
            {
                rowEliminateMode = "增强";
            }
            _rowEliminateMode[2] = rowEliminateMode;

            if (!CustomTransform.GetLanguageString("MostEhanced", _hsTable, out rowEliminateMode))
            {
                rowEliminateMode = "最强";
            }
            _rowEliminateMode[3] = rowEliminateMode;


            return true;
        }
        /// <summary>
        /// Writes one text line to the config folder: the gamma value, the fixed range 0 and 255,
        /// the start and maximum gamma, then the recomputed table. With GammaValue 22, start 2, max
        /// 100 and table {0,1,3}, the content is "22*0#255#2#100#0,1,3".
        /// </summary>
        private void SaveGammaTable()
        {
            string s = string.Format("{0}{1}", ConstValue.CONFIG_FOLDER, "Sc6618.gamdat");
            // File.Delete does not throw for a missing file, so the first save works; the listener
            // then creates the file afresh.
            File.Delete(s);
            TextWriterTraceListener txtWriterTraceListener = new TextWriterTraceListener(s, "GammaValueFile");
            txtWriterTraceListener.Flush();
            try
            {
                // GammaValue is stored times ten, so 22 is passed to the calculator as 2.2.
                int[] pNewGamaTable = _ls9929Special.GetNewGammaTable(_scanBdProperty.GammaValue/10.0, _scanBdProperty.LS9929Data.GammaStartValue, _scanBdProperty.LS9929Data.GammaShift, _scanBdProperty.LS9929Data.GammaMaxValue, 0);
                

                txtWriterTraceListener.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                txtWriterTraceListener.Write(0.ToString() + GAMMARANGEDIVIDE);
                txtWriterTraceListener.Write(255.ToString() + GAMMARANGEDIVIDE);
                txtWriterTraceListener.Write(_scanBdProperty.LS9929Data.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                txtWriterTraceListener.Write(_scanBdProperty.LS9929Data.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);
                // A null table leaves only the header fields. The loop writes every entry except
                // the last with a trailing comma, so no separator ends the line. An empty array
                // makes the final index -1, which throws and lands in the catch.
                if (pNewGamaTable != null)
                {
                    for (int i = 0; i < pNewGamaTable.Length - 1; ++i)
                    {
                        txtWriterTraceListener.Write(pNewGamaTable[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    txtWriterTraceListener.Write(pNewGamaTable[pNewGamaTable.Length - 1].ToString());
                }
                

                txtWriterTraceListener.Flush();
                txtWriterTraceListener.Close();

            }
            catch
            {
                // On any failure the listener is still flushed and closed, so the file is
                // released; the error itself is dropped.
                txtWriterTraceListener.Flush();
                txtWriterTraceListener.Close();
            }

            
        }
        #endregion

        #region Events
        /// <summary>
        /// Loading pass: with _isIntialUI set, gamma defaults are not applied and UpdateCapability
        /// may sync 3D. Subscribers hear CapValueChanged once with the loaded values.
        /// </summary>
        private void UC_Capability_DriverChip9929_Load(object sender, EventArgs e)
        {
            _isIntialUI = true;
            InitalizaFromDat();
        
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
            _isIntialUI = false;

            // The flash-index handler is attached only after the first refresh, so filling the
            // combo box in code never triggers it. Code-driven refreshes do not raise
            // DropDownClosed either.
            comboBox_FlashTotal.DropDownClosed += comboBox_FlashTotal_DropDownClosed;
        }

        /// <summary>
        /// 从Dat文件初始化
        /// </summary>
        public void InitalizaFromDat()
        {
            // LINE_3_8 is the decode type used when no property has been supplied.
            bool needInitalize = false;
            DecodeType decType = DecodeType.LINE_3_8;
            //尝试从文件加载
            if (_ls9929Special == null)
            {
                // The calculator is created once and reused by later calls such as
                // UpdateParameters.
                _ls9929Special = new LS9929SpecialParamterCaculate();
               
            }
            if (_scanBdProperty == null)
            {//如果没有值传过来 那么就需要在初始化的时候初始化
                needInitalize = true;
            }
            if (_scanBdProperty != null)
            {
                _ls9929Special.ls9929Data =(LS9929Data) _scanBdProperty.LS9929Data.Clone();
                decType = _scanBdProperty.StandardLedModuleProp.DecType;
            }
            // ReadParamaters receives true only when no property was given; otherwise it works on
            // the data just cloned in.
            _ls9929Special.ReadParamaters(needInitalize, decType);
            // This line and the next use _scanBdProperty only when one was supplied.
            if (_scanBdProperty != null)
            {
                // Same scaling as in the gamma file: a GammaValue of 22 becomes 2.2.
                _ls9929Special.GamaValue = _scanBdProperty.GammaValue / 10.0F;
                _scanBdProperty.LS9929Data = (LS9929Data) _ls9929Special.ls9929Data.Clone();
            }

          
            // Refreshes the controls; the refresh does nothing while the property is still null.
            UpdateParamtersUI();
        }

        /// <summary>
        /// 按依存变量UI界面
        /// </summary>
        private void UpdateParamtersUI()
        {
            // Fills every control from _scanBdProperty.LS9929Data. Visibility, ranges and limit
            // labels are set first, so later value assignments are checked against the final
            // bounds. Assigning SelectedIndex or Value raises change events, and those return
            // early because _isChange is set. The exceptions are the shift-clock handler, which
            // still pushes derived values through GetDataToScanBP, and the bank-preset step of the
            // row handlers. An exception stops the refresh partway, leaving the later controls
            // unchanged.
            try
            {
                _isChange = true;
                // Exceptions are swallowed. If one is thrown, _isChange is still reset in the finally.
                if (_scanBdProperty != null && _scanBdProperty.LS9929Data != null && _ls9929Special != null)
                {
                    //先处理行译码
                    UpdateUIShowByDecodeType(_scanBdProperty.StandardLedModuleProp.DecType);


                    //行消影电位上下限
                    SetRowDownVoltagePointOneRange(_scanBdProperty.StandardLedModuleProp.DecType);



                    //脉宽修改规范
                    SetminPulseLimit(_scanBdProperty.LS9929Data.OEHiLevel, _scanBdProperty.LS9929Data.OELoLevel);


                    // From here the property is the source: its data overwrites the calculator's
                    // working copy, so both match before any handler runs.
                    _scanBdProperty.LS9929Data.CopyTo(_ls9929Special.ls9929Data);
                    textBox_sysClkAndPhase.Text = _scanBdProperty.LS9929Data.SystemClock.ToString();
                    textBox_BrightEfficiency.Text = _scanBdProperty.LS9929Data.BrightnessEfficiency.ToString();
                    textBox_moveStepLength.Text = _scanBdProperty.LS9929Data.ShiftLenth.ToString();
                    // NumericUpDown throws when a value is outside its range: 0 to 63 here, 3 to
                    // 15 for the high level and at least 3 for the low level. The catch then ends
                    // the refresh.
                    numericUpDown_Conpensate.Value = _scanBdProperty.LS9929Data.ClockPhase;
                    numericUpDown_OEHiLevel.Value = _scanBdProperty.LS9929Data.OEHiLevel;
                    numericUpDown_OELoLevel.Value = _scanBdProperty.LS9929Data.OELoLevel;

                    //时钟列表
                    this.comboBox_ShiftClock.Items.Clear();
                    //移位时钟
                    int sel = 0;
                    // Items are rebuilt from the list with two decimals. The selection is found by
                    // comparing formatted text, so 12.5 and 12.4999 both match "12.50".
                    foreach (double clk in _scanBdProperty.LS9929Data.ShiftClockList)
                    {
                        this.comboBox_ShiftClock.Items.Add(clk.ToString("0.00"));
                    }
                    foreach (double clk in _scanBdProperty.LS9929Data.ShiftClockList)
                    {
                        if (clk.ToString("0.00") == _scanBdProperty.LS9929Data.ShiftClock.ToString("0.00"))
                        {
                            break;
                        }
                        else
                        {
                            sel++;
                        }
                    }
                    // If no entry matched, sel equals Count and the last entry is chosen; an empty
                    // list gives -1, which clears the selection. Example: with list {10, 12.5, 15}
                    // and ShiftClock 20, sel counts to 3 and index 2 is selected.
                    if (sel == _scanBdProperty.LS9929Data.ShiftClockList.Count)
                    {
                        this.comboBox_ShiftClock.SelectedIndex = sel - 1;
                    }
                    else
                    {
                        this.comboBox_ShiftClock.SelectedIndex = sel;
                    }

                    //最高刷新率列表
                    int refresh = 0;
                    // Same search as for the shift clock, comparing integers as text; an unmatched
                    // rate selects the last entry.
                    this.comboBox_MaxRefresh.Items.Clear();
                    foreach (int refreshrate in _scanBdProperty.LS9929Data.MaxRefreshRateList)
                    {
                        this.comboBox_MaxRefresh.Items.Add(refreshrate.ToString());
                    }
                    foreach (int refreshrate in _scanBdProperty.LS9929Data.MaxRefreshRateList)
                    {
                        if (refreshrate.ToString() == _scanBdProperty.LS9929Data.MaxRefreshRate.ToString())
                        {
                            break;
                        }
                        else
                        {
                            refresh++;
                        }
                    }
                    if (refresh == _scanBdProperty.LS9929Data.MaxRefreshRateList.Count)
                    {
                        this.comboBox_MaxRefresh.SelectedIndex = refresh - 1;
                    }
                    else
                    {
                        this.comboBox_MaxRefresh.SelectedIndex = refresh;
                    }

                    //抗干扰
                    comboBox_FlashTotal.DataSource = null;
                    // One "DefN" entry is made per flash slot and bound with Name as the text and
                    // Data as the value. CurFlashTotal 3 gives Def0, Def1 and Def2; zero or less
                    // gives an empty list and no selection.
                    List<ComboBoxDataSet> maxNumList = new List<ComboBoxDataSet>();
                    if (_scanBdProperty.LS9929Data.CurFlashTotal > 0)
                    {
                        for (int i = 0; i < _scanBdProperty.LS9929Data.CurFlashTotal; i++)
                        {
                            maxNumList.Add(new ComboBoxDataSet(string.Format("Def{0}", i), i));

                        }
                    }
                    comboBox_FlashTotal.DataSource = maxNumList;
                    comboBox_FlashTotal.DisplayMember = "Name";
                    comboBox_FlashTotal.ValueMember = "Data";

                    if (_scanBdProperty.LS9929Data.CurFlashTotal > 0)
                    {
                        // An index at or past the total falls back to the first slot: total 3 with
                        // index 5 selects Def0.
                        if (_scanBdProperty.LS9929Data.CurFlashIndex >= _scanBdProperty.LS9929Data.CurFlashTotal)
                        {
                            this.comboBox_FlashTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_FlashTotal.SelectedIndex = _scanBdProperty.LS9929Data.CurFlashIndex;
                        }
                    }

                    //最小脉宽
                    this.textBox_minPulse.Text = _scanBdProperty.LS9929Data.MinWidth.ToString();
                    //脉宽修改规范
                    SetminPulseLimit(_scanBdProperty.LS9929Data.OEHiLevel, _scanBdProperty.LS9929Data.OELoLevel);

                    //功耗模式
                    this.comboBoxWithTooltip_DutyCycle.Items.Clear();
                    // Replaces the designer items with the duty ratios. DutyRation is used
                    // directly as the index, so it must lie within the new list or the assignment
                    // throws.
                    foreach (double dutyRaion in _scanBdProperty.LS9929Data.DutyRationList)
                    {
                        this.comboBoxWithTooltip_DutyCycle.Items.Add(dutyRaion.ToString("f2"));
                    }
                    this.comboBoxWithTooltip_DutyCycle.SelectedIndex = _scanBdProperty.LS9929Data.DutyRation;

                    //行消影模式
                    this.comboBox_RowEliminateModeOne.Items.Clear();
                    this.comboBox_RowEliminateModeTwo.Items.Clear();
                    this.comboBox_RowEliminateModeThree.Items.Clear();
                    // All three combos get the same four captions. The stored mode numbers are
                    // used as indexes, so each must lie in 0..3.
                    for (int i = 0; i < _rowEliminateMode.Length; i++)
                    {
                        this.comboBox_RowEliminateModeOne.Items.Add(_rowEliminateMode[i]);
                        this.comboBox_RowEliminateModeTwo.Items.Add(_rowEliminateMode[i]);
                        this.comboBox_RowEliminateModeThree.Items.Add(_rowEliminateMode[i]);
                    }
                    this.comboBox_RowEliminateModeOne.SelectedIndex = _scanBdProperty.LS9929Data.RowEliminateModeOne;
                    this.comboBox_RowEliminateModeTwo.SelectedIndex = _scanBdProperty.LS9929Data.RowEliminateModeTwo;
                    this.comboBox_RowEliminateModeThree.SelectedIndex = _scanBdProperty.LS9929Data.RowEliminateModeThree;

                    //行消影电位
                    SetNumericUpDownControlValue(this.numericUpDown_RowDownVoltagePointOne, _scanBdProperty.LS9929Data.RowDownVoltagePointOne);
                    SetNumericUpDownControlValue(this.numericUpDown_RowDownVoltagePointTwo, _scanBdProperty.LS9929Data.RowDownVoltagePointTwo);
                    SetNumericUpDownControlValue(this.numericUpDown_RowDownVoltagePointThree, _scanBdProperty.LS9929Data.RowDownVoltagePointThree);
                    //行消影钳位
                    SetNumericUpDownControlValue(this.numericUpDown_RowDownClampOne, _scanBdProperty.LS9929Data.RowDownVoltageClampPointOne);
                    SetNumericUpDownControlValue(this.numericUpDown_RowDownClampTwo, _scanBdProperty.LS9929Data.RowDownVoltageClampPointTwo);
                    SetNumericUpDownControlValue(this.numericUpDown_RowDownClampThree, _scanBdProperty.LS9929Data.RowDownVoltageClampPointThree);
                    //余辉面积
                    //shadow=oe高电平+oe低电平
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LINE_2_2)
                    {
                        numericUpDown_ShadowThree.Minimum = _scanBdProperty.LS9929Data.OEHiLevel + 2;//Shadow3>=595DEC2数据手册修改
                    }
                    else
                    {
                        numericUpDown_ShadowThree.Minimum = _scanBdProperty.LS9929Data.OEHiLevel + _scanBdProperty.LS9929Data.OELoLevel;//Shadow3>=oe高电平 + oelo低电平(595DEC2特殊)
                    }
                    label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum + ")";

                    SetNumericUpDownControlValue(this.numericUpDown_ShadowThree, _scanBdProperty.LS9929Data.ShadowThree);
                    SetNumericUpDownControlValue(this.numericUpDown_shadow, _scanBdProperty.LS9929Data.ShadowZone);
                    //行消影时间
                    SetNumericUpDownControlValue(this.numericUpDown_LineShadow, _scanBdProperty.LS9929Data.RowShadow);
                 
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            finally
            {
                _isChange = false;
            }
            
        }

        

        /// <summary>
        /// 调用更新能力集方法
        /// </summary>
      public virtual void UpdateCapability()
        {
            // Both inputs are needed; otherwise the capability and the event are left untouched. A
            // new capability object is built each time from the property and the sender's field
            // rate.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _scanBdCapability = new ScannerCapability9929();
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (_ls9929Special != null && _isIntialUI)
                {
                    // A Value3D of -1 marks 3D as on in the calculator. Only during a loading pass
                    // is a mismatch with the sender's setting fixed, by UpDate3DParam(-1 or 0),
                    // and the result copied into the property.
                    bool senderIs3D = _ls9929Special.ls9929Data.Value3D == -1 ? true : false;
                    if (senderIs3D != _senderProperty.Is3DEnable)
                    {
                        _ls9929Special.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                    }
                    _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);

                }


                // The event is raised first; only then, and only if there is a subscriber, is
                // ShiftLenth overwritten from ShiftUnitNum. The text assignment re-enters the
                // shift-length handler unless _isChange or _isIntialUI is set.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                    _scanBdProperty.LS9929Data.ShiftLenth = _scanBdProperty.ShiftUnitNum;
                    textBox_moveStepLength.Text = _scanBdProperty.LS9929Data.ShiftLenth.ToString();
                }
               

            }
        }

      /// <summary>
      /// Re-reads the property and refreshes the capability as one loading pass, so the 3D sync
      /// runs and gamma defaults are left alone.
      /// </summary>
      public virtual void UpdateParameters()
      {
          _isIntialUI = true;
          InitalizaFromDat();
          UpdateCapability();
          _isIntialUI = false;
      }

        /// <summary>
        /// Field-rate entry; empty text is ignored. During a refresh it only pushes derived values
        /// into the property. Non-numeric text is replaced with "60", which raises this handler
        /// again with that value. Rates below 30 are not applied. An accepted rate recomputes the
        /// calculator, copies it to the property, refreshes the UI and resets the gamma defaults.
        /// </summary>
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
      {
          if (textBox_Frame.Text == "")
          {
              return;
          }

          if (_isChange || _ls9929Special == null)
          {
              if (_ls9929Special != null && _scanBdProperty != null && _senderProperty != null)
              {
                  GetDataToScanBP();
              }
              return;
          }

          int FreqTemp = 0;
          if (!int.TryParse(textBox_Frame.Text, out FreqTemp))
          {
              textBox_Frame.Text = "60";//场频最高60Hz
              return;
          }

          if (Convert.ToInt32(textBox_Frame.Text) >= 30)
          {
              _ls9929Special.ls9929Data.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
              _ls9929Special.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
              _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
              UpdateParamtersUI();
              UpdataGamma();
          }

      }

        /// <summary>
        /// Copies the calculator's derived timing values into the scan-board property, then
        /// recomputes the capability. All eight SubFieldPart entries get the same bit count, so
        /// BitsNum 14 gives eight 14s.
        /// </summary>
        private void GetDataToScanBP()
        {
            _scanBdProperty.RefNumPerVs = _ls9929Special.ls9929Data.Factor;
            _scanBdProperty.SubFields = _ls9929Special.ls9929Data.SubFrameNum;
            _scanBdProperty.DclkUnitCycle = (byte)_ls9929Special.ls9929Data.FrequenceDivsion;
            //灰阶
            byte grayBit = (byte)_ls9929Special.ls9929Data.BitsNum;
            byte[] subFieldPart = new byte[] { grayBit, grayBit, grayBit, grayBit, grayBit, grayBit, grayBit, grayBit };
            _scanBdProperty.SubFieldPart = subFieldPart;
            _scanBdProperty.ShiftUnitNum = _ls9929Special.ls9929Data.ShiftLenth;//逻辑宽度
            UpdateCapability();
        }

        /// <summary>
        /// System-clock entry. Non-numeric text becomes "125", which re-enters this handler. Any
        /// integer is accepted with no bounds check, then the calculator is recomputed, its data
        /// copied to the property, the UI refreshed and the gamma defaults reset.
        /// </summary>
        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
      {
          if (_isChange || _ls9929Special == null)
          {
              return;
          }
          if (textBox_sysClkAndPhase.Text == "")
          {
              return;
          }
          int SysClkTemp = 0;
          if (!int.TryParse(textBox_sysClkAndPhase.Text, out SysClkTemp))
          {
              textBox_sysClkAndPhase.Text = "125";
              return;
          }
          _ls9929Special.ls9929Data.SystemClock = Convert.ToInt32(textBox_sysClkAndPhase.Text);
          _ls9929Special.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));
          _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
          UpdateParamtersUI();
          UpdataGamma();
      }

        /// <summary>
        /// When UpdateParamtersUI sets the selection, the first branch runs and sends derived
        /// values to the property and capability. A user choice updates the calculator and applies
        /// the default clock phase if it falls in 0..31. It then resets the gamma start and step,
        /// sets the default line clock phase, and recomputes and refreshes through UpdataParam.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9929Special == null)
            {
                if (_ls9929Special != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
                return;
            }
            _ls9929Special.ls9929Data.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
            _ls9929Special.UpdateShiftClock(Convert.ToDouble(comboBox_ShiftClock.SelectedItem));

            int clockPhase = _ls9929Special.GetDefaultClock();//设置时钟相位默认值
            if (clockPhase >= 0 && clockPhase <= 31)
            {
                // Setting the value fires numericUpDown_Conpensate_ValueChanged, which applies the
                // phase and recomputes once before the gamma step below.
                numericUpDown_Conpensate.Value = clockPhase;
            }
            UpdateGammaParam();

            _ls9929Special.ls9929Data.LineClockPhase = _ls9929Special.GetRowDefaultClock();//设置换行时刻默认值

            UpdataParam();
        }

        /// <summary>
        /// The shift length must be an integer of at least 16 and a multiple of 16: 48 is applied,
        /// while 40 and 8 are ignored. Non-numeric text becomes "64" and re-enters this handler.
        /// </summary>
        private void textBox_moveStepLength_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9929Special == null || _isIntialUI)
            {
                return;
            }
            if (textBox_moveStepLength.Text == "")
            {
                return;
            }

            int ValueTemp = 0;
            if (!int.TryParse(textBox_moveStepLength.Text, out ValueTemp))
            {
                textBox_moveStepLength.Text = "64";
                return;
            }

            int moveStepLengthTemp = Convert.ToInt32(textBox_moveStepLength.Text);
            if (moveStepLengthTemp >= 16 && moveStepLengthTemp % 16 == 0)
            {
                //只有值改变时才保存
                if (_ls9929Special.ls9929Data.ShiftLenth != moveStepLengthTemp)
                {

                    // The compensation is recomputed only when the length actually changes, and
                    // this happens before the new length is stored.
                    double dblCompensate = _ls9929Special.GetDefaultConpensate();
                    _ls9929Special.ls9929Data.CompensateValue = dblCompensate;
                    _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);

                }

                _ls9929Special.ls9929Data.ShiftLenth = Convert.ToInt32(textBox_moveStepLength.Text);
                
                // A non-zero result shows the shift-clock warning and returns without a recompute
                // or refresh. ShiftLenth has already been written into the calculator's data by
                // then.
                int tmpValue = _ls9929Special.UpdateShiftLength(Convert.ToInt32(textBox_moveStepLength.Text));
                if (tmpValue != 0)
                {
                    string strTips = "移位时钟太小，请提高移位时钟！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTips, "", MessageBoxButtons.OK, MessageBoxIconType.Warning); 
                    return;
                }
                UpdataParam();
                UpdateParamtersUI();
                UpdataGamma();
            }


        }

        /// <summary>
        /// Gamma-start entry; non-numeric text becomes "2" and re-enters this handler. The value is
        /// applied and UpdataParam recomputes and refreshes.
        /// </summary>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
      {
          if (_isChange || _ls9929Special == null)
          {
              return;
          }
          if (textBox_minGama.Text == "")
          {
              return;
          }
          int ValueTemp = 0;
          if (!int.TryParse(textBox_minGama.Text, out ValueTemp))
          {
              textBox_minGama.Text = "2";
              return;
          }
          _ls9929Special.ls9929Data.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
          _ls9929Special.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
          UpdataParam();
      }
        /// <summary>
        /// Common tail of most handlers: calls Initailize(false), copies the calculator's data into
        /// the property and refreshes every control. Callers set their own field first; the refresh
        /// then copies the property back into the calculator.
        /// </summary>
        private void UpdataParam()
        {

            _ls9929Special.Initailize(false);
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
            UpdateParamtersUI();
        }
        /// <summary>
        /// The control limits the value to 1..9999, so the conversion cannot fail.
        /// </summary>
        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
      {
          if (_isChange || _ls9929Special == null)
          {
              return;
          }

          _ls9929Special.ls9929Data.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
          _ls9929Special.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));

          UpdataParam();
      }

        /// <summary>
        /// The item text is the rate as an integer string, so Convert.ToInt32 reads it back. After
        /// the recompute, the gamma defaults are reapplied.
        /// </summary>
        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9929Special == null)
            {
                return;
            }
            int itemvalue = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            _ls9929Special.ls9929Data.MaxRefreshRate = itemvalue;
            _ls9929Special.UpdateMaxRefresh(itemvalue);
            UpdataParam();
            UpdataGamma();
        }

        /// <summary>
        /// The control limits the phase to 0..63.
        /// </summary>
        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9929Special == null)
            {
                return;
            }
            int compensateValue = (int)numericUpDown_Conpensate.Value;
            _ls9929Special.ls9929Data.ClockPhase = compensateValue;
            _ls9929Special.UpdateClockPhase(compensateValue);
            UpdataParam();
        }

        /// <summary>
        /// Applies the calculator's default clock phase only when it lies in 0..63. The assignment
        /// goes through numericUpDown_Conpensate_ValueChanged, and no change event fires if the
        /// value is already current.
        /// </summary>
        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9929Special == null)
            {
                return;
            }
            int clockPhase = _ls9929Special.GetDefaultClock();//设置时钟相位默认值
            if (clockPhase >= 0 && clockPhase <= 63)
            {
                numericUpDown_Conpensate.Value = clockPhase;
            }
        }

        /// <summary>
        /// Resets the gamma start and step to the calculator's defaults by way of their controls.
        /// </summary>
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9929Special == null)
            {
                return;
            }
            UpdataGamma();
        }

        /// <summary>
        /// Writes the default gamma start and step into their controls; the controls' own handlers
        /// then store and apply them, each recomputing once. Skipped during loading passes. The
        /// step must lie in 1..9999, or the NumericUpDown assignment throws.
        /// </summary>
        private void UpdataGamma()
        {
            if (_isIntialUI)
            {
                return;
            }
            int GammaStart;
            int GammaStep;
            _ls9929Special.GetGammaDefaultClock(out GammaStart, out GammaStep);
            textBox_minGama.Text = GammaStart.ToString();
            textBox_GammaStep.Value = GammaStep;
        }

        /// <summary>
        /// Like UpdataGamma, but it also stores both values in the calculator directly, so they
        /// take effect even if the controls' handlers return early. It runs during loading passes
        /// too.
        /// </summary>
        private void UpdateGammaParam()
        {
            int GammaStart;
            int GammaStep;
            _ls9929Special.GetGammaDefaultClock(out GammaStart, out GammaStep);
            textBox_minGama.Text = GammaStart.ToString();
            textBox_GammaStep.Value = GammaStep;
            _ls9929Special.ls9929Data.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _ls9929Special.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
            _ls9929Special.ls9929Data.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _ls9929Special.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));

        }

        /// <summary>
        /// The high level is limited to 3..15. Initailize(true) runs before UpdataParam repeats it
        /// with false. Afterwards the pulse and shadow limits are redrawn from the new levels.
        /// </summary>
        private void numericUpDown_OEHiLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            int oeHiLevel = (int)numericUpDown_OEHiLevel.Value;
            _ls9929Special.ls9929Data.OEHiLevel = oeHiLevel;
            _ls9929Special.UpdateOEHiLevel(oeHiLevel);
            _ls9929Special.Initailize(true);

            UpdataParam();
            SetminPulseLimit(_ls9929Special.ls9929Data.OEHiLevel, _ls9929Special.ls9929Data.OELoLevel);
       
        }

        /// <summary>
        /// Same sequence for the low level, which the control keeps at 3 or more.
        /// </summary>
        private void numericUpDown_OELoLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            int oeLoLevel = (int)numericUpDown_OELoLevel.Value;
            _ls9929Special.ls9929Data.OELoLevel = oeLoLevel;
            _ls9929Special.UpdateOELoLevel(oeLoLevel);
            _ls9929Special.Initailize(true);
            UpdataParam();
            SetminPulseLimit(_ls9929Special.ls9929Data.OEHiLevel, _ls9929Special.ls9929Data.OELoLevel);
        }

        /// <summary>
        /// Only a changed slot is applied. _ls9929Special is non-null here because this handler is
        /// attached after InitalizaFromDat has created it.
        /// </summary>
        private void comboBox_FlashTotal_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDataSet selectItem = (ComboBoxDataSet)comboBox_FlashTotal.SelectedItem;
            if (selectItem != null)
            {
                int sel = (int)selectItem.Data;
                if (sel != _ls9929Special.ls9929Data.CurFlashIndex)
                {
                    _ls9929Special.ls9929Data.CurFlashIndex = sel;
                    _ls9929Special.SetCurFlashIndex(sel);
                    UpdataParam();
                }
            }

        }

        /// <summary>
        /// Re-applies the calculator's own simplify flag and copies the data to the property; no
        /// control value is read.
        /// </summary>
        private void checkBox_Is9929Simplied_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            _ls9929Special.SetJianMode(_ls9929Special.ls9929Data.IsSimplyfy);
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
        }

        /// <summary>
        /// Minimum-pulse entry; non-numeric text becomes "5" and re-enters this handler. Only
        /// values at or above OELoLevel are stored, so with a low level of 5, typing 4 is ignored.
        /// This path copies to the property without a UI refresh.
        /// </summary>
        private void textBox_minPulse_TextChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            if (textBox_minPulse.Text == "")
            {
                return;
            }

            int ValueTemp = 0;
            if (!int.TryParse(textBox_minPulse.Text, out ValueTemp))
            {
                textBox_minPulse.Text = "5";
                return;
            }
            int tmpValue = Convert.ToInt32(textBox_minPulse.Text);
            if (tmpValue >= _ls9929Special.ls9929Data.OELoLevel)
            {
                _ls9929Special.ls9929Data.MinWidth = tmpValue;
                _ls9929Special.UpdateMinPlus(tmpValue);
                _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
            }
        }

        /// <summary>
        /// Shows the pulse-width panel only while the box is ticked; no parameters change.
        /// </summary>
        private void checkBox_PulseModify_CheckedChanged(object sender, EventArgs e)
        {
            //脉宽修改
            this.panel_PulseModify.Visible = this.checkBox_PulseModify.Checked;
        }

        /// <summary>
        /// Redraws the limit labels from the OE levels and sets the ShadowThree minimum; it reads
        /// _scanBdProperty, so a property must be set. With high 5 and low 5, the pulse label reads
        /// "(5~63)", the shadow labels read "( &gt;=20)", and the ShadowThree minimum is 10, or 7
        /// in LINE_2_2 decoding. Raising the minimum above the current value lifts the value and
        /// fires numericUpDown_ShadowThree_ValueChanged.
        /// </summary>
        private void SetminPulseLimit(int valHight, int valLow)
        {
            //脉宽
            this.label_minPulseL.Text = "(" + valLow + "~" + "63" + ")";
            //余辉面积
            label_LineShadowLimit.Text = "( >=" + 2 * (valHight + valLow) + ")";
            label_shadowArange.Text = "( >=" + 2 * (valHight + valLow) + ")";
            //shadow=oe高电平+oe低电平
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LINE_2_2)
            {
                numericUpDown_ShadowThree.Minimum = valHight + 2;//Shadow3>=595DEC2数据手册修改
            }
            else
            {
                numericUpDown_ShadowThree.Minimum = valHight + valLow;//Shadow3>=oe高电平 + oelo低电平(595DEC2特殊)
            }
            label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum + ")";

        }

        /// <summary>
        /// The selected index itself is the stored duty value, so item order follows
        /// DutyRationList. The data is copied to the property without a refresh.
        /// </summary>
        private void comboBoxWithTooltip_DutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            //功耗模式
            int regvalue = comboBoxWithTooltip_DutyCycle.SelectedIndex;
            _ls9929Special.ls9929Data.DutyRation = regvalue;
            _ls9929Special.UpdateDutyRation(regvalue);
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
        }

        /// <summary>
        /// After the row shadow is applied, the bank presets and then the compensation value are
        /// recomputed, and the data is copied to the property.
        /// </summary>
        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            //行消影
            int regValue = (int)numericUpDown_LineShadow.Value;
            _ls9929Special.ls9929Data.RowShadow = regValue;
            _ls9929Special.UpdateRowShadow(regValue);
            SetBankPreset();
            GetDefaultConpensate();
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);

        }

        /// <summary>
        /// Recomputes the bank presets with null and 0 and copies the data to the property. It has
        /// no _isChange guard, so it also runs when a refresh changes the row mode, voltage, clamp
        /// or shadow controls.
        /// </summary>
        private void SetBankPreset()
        {
          
            _ls9929Special.UpdateBankPreset(null, 0);
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
        }

        /// <summary>
        /// Returns during a refresh or before loading. Otherwise it stores the calculator's default
        /// compensation and copies the data to the property.
        /// </summary>
        private void GetDefaultConpensate()
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            //计算行消影补偿
            double dblCompensate = _ls9929Special.GetDefaultConpensate();
            _ls9929Special.ls9929Data.CompensateValue = dblCompensate;
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
            
        }

        /// <summary>
        /// ShadowThree change: the value is applied and the bank presets are recomputed. The
        /// control's minimum comes from SetminPulseLimit, and its maximum is 8191.
        /// </summary>
        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            //余辉阶段三区域
            int regValue = (int)numericUpDown_ShadowThree.Value;
            _ls9929Special.ls9929Data.ShadowThree = regValue;
            _ls9929Special.UpdateShadowThree(regValue);
            SetBankPreset();
        }

        /// <summary>
        /// End point of the afterglow control (0..8191), followed by a bank-preset recompute.
        /// </summary>
        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            //余辉控制结束时刻
            int regValue = (int)numericUpDown_shadow.Value;
            _ls9929Special.ls9929Data.ShadowZone = regValue;
            _ls9929Special.UpdateShadowZone(regValue);
            SetBankPreset();
        }

        /// <summary>
        /// All three voltage handlers send the three current values together, so changing one
        /// re-applies the other two as they stand.
        /// </summary>
        private void numericUpDown_RowDownVoltagePointOne_ValueChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Same pattern for the three clamp values, each limited to 0..7.
        /// </summary>
        private void numericUpDown_RowDownClampOne_ValueChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// 设置行电位
        /// </summary>
        private void SetRowDownVoltagePoint()
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            // Hidden second and third boxes still hold values, and those values are sent as well.
            int rowDownVoltagePointOne = (int)numericUpDown_RowDownVoltagePointOne.Value;
            int rowDownVoltagePointTwo = (int)numericUpDown_RowDownVoltagePointTwo.Value;
            int rowDownVoltagePointThree = (int)numericUpDown_RowDownVoltagePointThree.Value;
            _ls9929Special.ls9929Data.RowDownVoltagePointOne = rowDownVoltagePointOne;
            _ls9929Special.ls9929Data.RowDownVoltagePointTwo = rowDownVoltagePointTwo;
            _ls9929Special.ls9929Data.RowDownVoltagePointThree = rowDownVoltagePointThree;
            _ls9929Special.UpdateRowDownVoltagePoint(rowDownVoltagePointOne, rowDownVoltagePointTwo, rowDownVoltagePointThree);
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
        }

        /// <summary>
        /// 设置行钳位
        /// </summary>
        private void SetRowDownClamp()
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            // Reads all three clamp boxes, visible or not, so hidden channels keep their last
            // values.
            int rowDownClampone = (int)numericUpDown_RowDownClampOne.Value;
            int rowDownClampTwo = (int)numericUpDown_RowDownClampTwo.Value;
            int rowDownClampThree = (int)numericUpDown_RowDownClampThree.Value;
            _ls9929Special.ls9929Data.RowDownVoltageClampPointOne = rowDownClampone;
            _ls9929Special.ls9929Data.RowDownVoltageClampPointTwo = rowDownClampTwo;
            _ls9929Special.ls9929Data.RowDownVoltageClampPointThree = rowDownClampThree;
            _ls9929Special.UpdateRowDownVoltageClampPoint(rowDownClampone, rowDownClampTwo, rowDownClampThree);
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
        }

        /// <summary>
        /// 根据特殊译码显示调整界面
        /// </summary>
        /// <param name="decodeType"></param>
        private void UpdateUIShowByDecodeType(DecodeType decodeType)
        {
            // LINE_4_8, LINE_4_4 and LINE_16 use three channels; other decode types show only the
            // first mode, voltage and clamp controls. Each limit label moves to the right edge of
            // the last visible box: voltage box One at X 122 with width 50 puts the label at X
            // 172.
            if (decodeType == DecodeType.LINE_4_8 || decodeType == DecodeType.LINE_4_4 || decodeType == DecodeType.LINE_16)//4-8,4-4,16
            {
                comboBox_RowEliminateModeTwo.Visible = true;
                comboBox_RowEliminateModeThree.Visible = true;
                this.numericUpDown_RowDownVoltagePointTwo.Visible = true;
                this.numericUpDown_RowDownVoltagePointThree.Visible = true;
                this.label_RowDownVoltagePointLimit.Location = new Point(this.numericUpDown_RowDownVoltagePointThree.Location.X + this.numericUpDown_RowDownVoltagePointThree.Size.Width, this.label_RowDownVoltagePointLimit.Location.Y);
                this.numericUpDown_RowDownClampTwo.Visible = true;
                this.numericUpDown_RowDownClampThree.Visible = true;
                this.label_RowDownClampLimit.Location = new Point(this.numericUpDown_RowDownClampThree.Location.X + this.numericUpDown_RowDownClampThree.Size.Width, this.label_RowDownClampLimit.Location.Y);
            }
            else
            {
                comboBox_RowEliminateModeTwo.Visible = false;
                comboBox_RowEliminateModeThree.Visible = false;
                this.numericUpDown_RowDownVoltagePointTwo.Visible = false;
                this.numericUpDown_RowDownVoltagePointThree.Visible = false;
                this.label_RowDownVoltagePointLimit.Location = new Point(this.numericUpDown_RowDownVoltagePointOne.Location.X + this.numericUpDown_RowDownVoltagePointOne.Size.Width, this.label_RowDownVoltagePointLimit.Location.Y);
                this.numericUpDown_RowDownClampTwo.Visible = false;
                this.numericUpDown_RowDownClampThree.Visible = false;
                this.label_RowDownClampLimit.Location = new Point(this.numericUpDown_RowDownClampOne.Location.X + this.numericUpDown_RowDownClampOne.Size.Width, this.label_RowDownClampLimit.Location.Y);

            }
        }

        /// <summary>
        /// 行电位范围
        /// </summary>
        /// <param name="decodeType"></param>
        private void SetRowDownVoltagePointOneRange(DecodeType decodeType)
        {
            // These five decode types allow 0..7, and every other type limits the voltages to
            // 0..3. Lowering Maximum below a current value lowers that value and fires its
            // ValueChanged.
            if (decodeType == DecodeType.LINE_4_16 || decodeType == DecodeType.LINE_1_D || decodeType == DecodeType.LINE_4_8 || decodeType == DecodeType.LINE_3_16_E || decodeType == DecodeType.LINE_4_4)
            {
                numericUpDown_RowDownVoltagePointOne.Maximum = 7;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 7;
                numericUpDown_RowDownVoltagePointThree.Maximum = 7;
                this.label_RowDownVoltagePointLimit.Text = "(0~7)";
            }
            else
            {
                numericUpDown_RowDownVoltagePointOne.Maximum = 3;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 3;
                numericUpDown_RowDownVoltagePointThree.Maximum = 3;
                this.label_RowDownVoltagePointLimit.Text = "(0~3)";
            }
        }


        /// <summary>
        /// 设置行消影模式
        /// </summary>
        private void SetRowEliminateMode()
        {
            if (_ls9929Special == null || _isChange)
            {
                return;
            }
            // The indexes of all three combos are sent together; a combo with no selection sends
            // -1.
            int rowEliminateModeOne = comboBox_RowEliminateModeOne.SelectedIndex;
            int rowEliminateModeTwo = comboBox_RowEliminateModeTwo.SelectedIndex;
            int rowEliminateModeThree = comboBox_RowEliminateModeThree.SelectedIndex;
            _ls9929Special.ls9929Data.RowEliminateModeOne = rowEliminateModeOne;
            _ls9929Special.ls9929Data.RowEliminateModeTwo = rowEliminateModeTwo;
            _ls9929Special.ls9929Data.RowEliminateModeThree = rowEliminateModeThree;
            _ls9929Special.UpdateRowEliminateMode(rowEliminateModeOne, rowEliminateModeTwo, rowEliminateModeThree);
            _ls9929Special.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
        
        }
        #endregion

        /// <summary>
        /// Each mode combo re-applies all three modes, then recomputes the bank presets.
        /// </summary>
        private void comboBox_RowEliminateModeOne_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        private void label_RowDownClampLimit_Click(object sender, EventArgs e)
        {

        }





      
        #endregion
    }
}
