/*
 * Windows Forms user control that edits the LS9926 driver-chip parameters of a scan board. It
 * loads the board's LS9926Data into a LS9926SpecialParamterCaculate calculator, shows the values
 * in its controls, and pushes edits back. Most edit handlers write the new value into the
 * calculator's ls9926Data, ask the calculator to recompute, copy the result into
 * _scanBdProperty.LS9926Data, and refill the controls through UpdateParamtersUI. While
 * UpdateParamtersUI writes to the controls, _isChange is true so their change events do not act as
 * edits. _isIntialUI marks the Load event and UpdateParameters; during that time some handlers and
 * the gamma defaults are skipped, and UpdateCapability reconciles 3D. SaveParameter commits the
 * data and, for gamma values other than 254, writes a gamma table file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LS9926Caculater;
using Nova.Windows.Forms;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    public class UC_Capability_DriverChip9926 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Per-function support flags for the current scan board. IntialSimplyStatus uses the
        /// ProgramIsSimplyVersion entry when present and falls back to LS9929Data when it is
        /// missing or the dictionary is null.
        /// </summary>
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        #region 成员变量
        /// <summary>
        /// Capability result exposed through ScanBdCapability. UpdateCapability replaces it with a
        /// new instance rather than updating it in place, so a reference read earlier keeps the
        /// older result.
        /// </summary>
        private ScannerCapability5042 _scanBdCapability = new ScannerCapability5042();
        /// <summary>
        /// Scan board whose LS9926Data this control edits. While it is null, InitalizaFromDat asks
        /// the calculator for default parameters instead of cloning board data.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Sender settings. UpdateCapability reads FieldRate and Is3DEnable from it and returns
        /// without doing anything while it is null.
        /// </summary>
        private SenderProperty _senderProperty;

        /// <summary>
        /// 成员：扫描驱动板能力分析
        /// </summary>
        public IScanBoardCapability ScanBdCapability
        {
            // Returns whichever instance the most recent UpdateCapability call built, or the
            // initial empty one.
            get { return _scanBdCapability; }
        }
        /// <summary>
        /// 成员：扫描驱动板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }
        /// <summary>
        /// 成员：系统时钟和时钟相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        /// <summary>
        /// 成员：接收卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set { _senderProperty = value; }
        }
        protected Hashtable _hsTable;
        protected Hashtable _hsProtocalTable;
        /// <summary>
        /// True only while UpdateParamtersUI is filling the controls. The edit handlers return
        /// early while it is set, except the flash-index drop-down, which does not check it. The
        /// shift-clock handler still pushes timing into the board before it returns.
        /// </summary>
        private bool _isChange;
        /// <summary>
        /// True during Load and UpdateParameters. It blocks the high-number and start-refresh
        /// handlers and UpdataGamma, and it enables the 3D reconciliation in UpdateCapability.
        /// </summary>
        private bool _isIntialUI = false;
        /// <summary>
        /// Separators for the gamma file written by SaveGammaTable: '*' follows the gamma value,
        /// '#' follows each range field, and ',' separates the table entries.
        /// </summary>
        private static char GAMMADIVIDE = '*';
        private static char GAMMARANGEDIVIDE = '#';
        private static char GAMMATABLEDIVIDE = ',';
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_DriverChip9926()
        {
            // Creates the child controls and hooks the event handlers below, including Load. No
            // parameter data is loaded until the Load event or UpdateParameters runs.
            InitializeComponent();
        }

        /// <summary>
        /// Raised on Load and from UpdateCapability. UpdateCapability refreshes the shift length
        /// only when at least one subscriber is attached.
        /// </summary>
        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            // Evaluated on every read, not cached.
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// 设置当前扫描板的功能支持列表
        /// </summary>
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            // Replaces the dictionary reference. A null value is accepted because
            // IntialSimplyStatus checks for it.
            set { _scannerFunctionDic = value; }
        }

        public void SaveParameter()
        {
            // There is nothing to save before InitalizaFromDat has created the calculator.
            // _scanBdProperty is not checked here, so it must already be set.
            if (_ls9926Special == null)
                return;
            // The checkbox state and the module's scan type go into the board's data first. That
            // data is then copied into the calculator, so UpdateParamaters(true) works from the
            // latest values.
            _scanBdProperty.LS9926Data.IsSimplyfy = checkBox_Is9929Simplied.Checked;
            _scanBdProperty.LS9926Data.ScanType = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _scanBdProperty.LS9926Data.CopyTo(_ls9926Special.ls9926Data);
            _ls9926Special.UpdateParamaters(true);
            //更新扫描板属性的数据
            _scanBdProperty.LS9926Data = (LS9926Data)_ls9926Special.ls9926Data.Clone();
            // For any gamma value other than 254, the calculator's GameTable is copied to the
            // start of RedGammaTable and a gamma file is generated. RedGammaTable must be at least
            // as long as GameTable, or Array.Copy throws.
            if (_scanBdProperty.GammaValue != 254)
            {
                Array.Copy(_ls9926Special.ls9926Data.GameTable, 0, _scanBdProperty.RedGammaTable, 0,
                           _ls9926Special.ls9926Data.GameTable.Length);
                SaveGammaTable();
            }
        }

        /// <summary>
        /// 保存伽玛查询表，生成文件
        /// </summary>
        private void SaveGammaTable()
        {
            //伽玛自动生成临时文件
            string gammaTempFilePath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            // File.Delete does not throw when the file is absent, so the first save works. The
            // listener then writes into a new file.
            File.Delete(gammaTempFilePath);
            TextWriterTraceListener writer = new TextWriterTraceListener(gammaTempFilePath, "GammaValueFile");
            writer.Flush();
            try
            {
                // GammaValue is kept in tenths, so a stored 28 is passed as 2.8. The start value,
                // step and maximum come from the board's LS9926Data.
                int[] data = _ls9926Special.GetNewGammaTable(_scanBdProperty.GammaValue / 10.0, _scanBdProperty.LS9926Data.GammaStartValue, _scanBdProperty.LS9926Data.GammaShift, _scanBdProperty.LS9926Data.GammaMaxValue,0);
                // File layout is gamma*0#255#start#max# followed by the table joined with commas.
                // For example, gamma 28, start 5, max 100 and table [0,1,3] give
                // 28*0#255#5#100#0,1,3.
                writer.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                writer.Write(0.ToString() + GAMMARANGEDIVIDE);
                writer.Write(255.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_scanBdProperty.LS9926Data.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_scanBdProperty.LS9926Data.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);
                // A null table leaves only the header in the file. The last entry is written
                // without a trailing comma. An empty array throws at data[-1], and the catch below
                // absorbs that after the header is written.
                if (data != null)
                {
                    for (int i = 0; i < data.Length - 1; i++)
                    {
                        writer.Write(data[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    writer.Write(data[data.Length - 1].ToString());
                }
                writer.Flush();
                writer.Close();
            }
            catch
            {
                // Any failure, including one inside GetNewGammaTable, still flushes and closes the
                // listener so the file is released. The exception itself is discarded.
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// UC界面窗口加载
        /// </summary>
        private void UC_Capability_DriverChip9926_Load(object sender, EventArgs e)
        {
            //初始化标识【防止出现参数有问题】
            _isIntialUI = true;
            //初始化扫描板参数
            InitalizaFromDat();
            //更新数据
            if (CapValueChanged != null)
            {
                // Raised after the data is loaded, while _isIntialUI is still true, so listeners
                // recompute capability in initialisation mode.
                CapValueChanged(this, new EventArgs());
            }
            // Reset only after the event returns. An exception from InitalizaFromDat or from a
            // listener leaves the flag set.
            _isIntialUI = false; 
        }
        /// <summary>
        /// Calculator that owns the working LS9926Data. InitalizaFromDat creates it on first use
        /// and it is then kept. Most handlers do nothing while it is null.
        /// </summary>
        private LS9926SpecialParamterCaculate _ls9926Special = null;

        /// <summary>
        /// 初始化扫描板参数
        /// </summary>
        public void InitalizaFromDat()
        {
            // With no scan board, the calculator reads its defaults for the 5026 decode type.
            // Otherwise it starts from a clone of the board's data and uses the board's decode
            // type.
            bool isDefault = false;
            DecodeType decType = DecodeType.LEDDECODE_5026;
            //如果为空，初始化为默认参数
            if (_ls9926Special == null)
            {
                _ls9926Special = new LS9926SpecialParamterCaculate();
            }

            if (_scanBdProperty == null)
            {
                isDefault = true;
            }
            if (_scanBdProperty != null)
            {
                _ls9926Special.ls9926Data = (LS9926Data)_scanBdProperty.LS9926Data.Clone();
                decType = _scanBdProperty.StandardLedModuleProp.DecType;
            }
            // Called only after the clone is installed in the calculator, so it runs against the
            // board's values.
            _ls9926Special.ReadParamaters(isDefault, decType);
            if (_scanBdProperty != null)
            {
                // GammaValue is stored in tenths, so 22 becomes 2.2f. The result is then cloned
                // back, so the board holds the calculator's values without sharing its instance.
                _ls9926Special.GamaValue = (float)_scanBdProperty.GammaValue / 10;
                _scanBdProperty.LS9926Data = (LS9926Data)_ls9926Special.ls9926Data.Clone();
            }
            //根据已有参数，更新界面

            UpdateParamtersUI();
        }

        /// <summary>
        /// 更新界面参数
        /// </summary>
        private void UpdateParamtersUI()
        {
            try
            {
                // Set before any control is touched so that value assignments below do not trigger
                // the edit handlers. The finally block resets it even if an assignment throws.
                _isChange = true;
                // Does nothing until the board data and the calculator both exist. The board data
                // is copied into the calculator first, so both hold the values the controls are
                // about to show.
                if (_scanBdProperty != null && _scanBdProperty.LS9926Data != null && _ls9926Special != null)
                {
                    _scanBdProperty.LS9926Data.CopyTo(_ls9926Special.ls9926Data);
                    textBox_sysClkAndPhase.Text = _scanBdProperty.LS9926Data.SystemClock.ToString();//系统时钟
                    textBox_BrightEfficiency.Text = _scanBdProperty.LS9926Data.BrightnessEfficiency.ToString(); //亮度有效率

                    textBox_moveStepLength.Text = _scanBdProperty.LS9926Data.ShiftLenth.ToString();
                    textBox_minGama.Text = _scanBdProperty.LS9926Data.GammaStartValue.ToString(); //minGama值; 
                    textBox_MaxGama.Text = _scanBdProperty.LS9926Data.GammaMaxValue.ToString(); //maxGama值;
                    textBox_GammaStep.Value = _scanBdProperty.LS9926Data.GammaShift; //gama步长
                    textBox_contrast.Text = _scanBdProperty.LS9926Data.ContrastValue.ToString(); //对比度

                    // Assigning a NumericUpDown value outside its Minimum..Maximum throws. The
                    // catch below swallows the error, and every control after the failing one
                    // keeps its old content.
                    numericUpDown_maxBrightValue.Value = _scanBdProperty.LS9926Data.MaxBrightness;//maxBright值

                    numericUpDown_Conpensate.Value = _scanBdProperty.LS9926Data.ClockPhase;
                    numericUpDown_OEHiLevel.Value = _scanBdProperty.LS9926Data.OEHiLevel; //通讯脉宽高 ;
                    numericUpDown_OELoLevel.Value = _scanBdProperty.LS9926Data.OELoLevel; //通讯脉宽低;
                    checkBox_Is9929Simplied.Checked = _scanBdProperty.LS9926Data.IsSimplyfy;//是否简化
                    // The stored RGB order code is used directly as the list index. A code outside
                    // 0..5 throws and ends the refresh early.
                    comboBox_RGBSort.SelectedIndex = _scanBdProperty.LS9926Data.RGBSQ;

                    // Each list combo is rebuilt, then the entry equal to the current value is
                    // found by comparing formatted strings. Shift clocks compare at two decimals,
                    // so 12.5 and 12.499 both match "12.50". If nothing matches, the index reaches
                    // the list count and the last entry is chosen. An empty list gives -1, which
                    // clears the selection.
                    comboBox_ShiftClock.Items.Clear();
                    int idx = 0;
                    //update移位时钟集合
                    foreach (double v in _scanBdProperty.LS9926Data.ShiftClockList)
                    {
                        comboBox_ShiftClock.Items.Add((v).ToString("0.00"));
                    }
                    //选择状态的
                    foreach (double item in _scanBdProperty.LS9926Data.ShiftClockList)
                    {
                        if (item.ToString("0.00") == _scanBdProperty.LS9926Data.ShiftClock.ToString("0.00"))
                        {
                            break;
                        }
                        idx++;
                    }
                    if (idx == _scanBdProperty.LS9926Data.ShiftClockList.Count)
                    {
                        comboBox_ShiftClock.SelectedIndex = (idx - 1);
                    }
                    else
                    {
                        comboBox_ShiftClock.SelectedIndex = (idx);
                    }
                    //update 集合
                    int mIdx = 0;
                    // The high-number, start-refresh and max-refresh lists below follow the same
                    // rebuild-and-match rule, comparing plain integer strings.
                    comboBox_highNumber.Items.Clear();
                    foreach (var high in  _scanBdProperty.LS9926Data.HighNumberList)
                    {
                        comboBox_highNumber.Items.Add((high).ToString());
                    }
                    //选择状态的
                    foreach (int item in _scanBdProperty.LS9926Data.HighNumberList)
                    {
                        if (item.ToString() == _scanBdProperty.LS9926Data.HighNumber.ToString())
                        {
                            break;
                        }
                        mIdx++;
                    }
                    if (mIdx == _scanBdProperty.LS9926Data.HighNumberList.Count)
                    {
                        comboBox_highNumber.SelectedIndex = (mIdx - 1);
                    }
                    else
                    {
                        comboBox_highNumber.SelectedIndex = (mIdx);
                    }

                    //update 集合
                    comboBox_StartRefresh.Items.Clear();
                    int refreshIdx = 0;
                    foreach (int rr in _scanBdProperty.LS9926Data.StarRefreshRateList)
                    {
                        comboBox_StartRefresh.Items.Add((rr).ToString());
                    }
                    //选择状态的
                    foreach (int item in _scanBdProperty.LS9926Data.StarRefreshRateList)
                    {
                        if (item.ToString() == _scanBdProperty.LS9926Data.StarRefreshRate.ToString())
                        {
                            break;
                        }
                        refreshIdx++;
                    }
                    if (refreshIdx == _scanBdProperty.LS9926Data.StarRefreshRateList.Count)
                    {
                        comboBox_StartRefresh.SelectedIndex = (refreshIdx - 1);
                    }
                    else
                    {
                        comboBox_StartRefresh.SelectedIndex = (refreshIdx);
                    }
                    //update 最高刷新;
                    int StartRefreshRateIdx = 0;
                    comboBox_MaxRefresh.Items.Clear();
                    foreach (int rr in _scanBdProperty.LS9926Data.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add((rr).ToString());
                    }
                    //选择状态的
                    foreach (int item in _scanBdProperty.LS9926Data.MaxRefreshRateList)
                    {
                        if (item.ToString() == _scanBdProperty.LS9926Data.MaxRefreshRate.ToString())
                        {
                            break;
                        }
                        StartRefreshRateIdx++;
                    }
                    if (StartRefreshRateIdx == _scanBdProperty.LS9926Data.MaxRefreshRateList.Count)
                    {
                        comboBox_MaxRefresh.SelectedIndex = (StartRefreshRateIdx - 1);
                    }
                    else
                    {
                        comboBox_MaxRefresh.SelectedIndex = (StartRefreshRateIdx);
                    }

                    // Only status 1 ticks the box; any other value leaves it unticked.
                    if (_scanBdProperty.LS9926Data.HighFrequenceStatus == 1)
                    {
                        checkBox_HighFrequence.Checked = true;
                    }
                    else
                    {
                        checkBox_HighFrequence.Checked = false;
                    }
                    // The data source is cleared before the new list is bound. Entries are named
                    // Def0..Def(n-1) and carry their index as data, so a CurFlashTotal of 3 gives
                    // Def0, Def1 and Def2.
                    comboBox_FlashTotal.DataSource = null;
                    List<ComboBoxDataSet> items = new List<ComboBoxDataSet>();
                    if (_scanBdProperty.LS9926Data.CurFlashTotal > 0)
                    {
                        for (int m = 0; m < _scanBdProperty.LS9926Data.CurFlashTotal; m++)
                        {
                            items.Add(new ComboBoxDataSet("Def" + m, m));
                        }
                    }
                    comboBox_FlashTotal.DataSource = items;
                    comboBox_FlashTotal.DisplayMember = "Name";
                    comboBox_FlashTotal.ValueMember = "Data";
                    // An index at or beyond the total falls back to the first entry. With a total
                    // of 0 the list is empty and no index is set.
                    if (_scanBdProperty.LS9926Data.CurFlashTotal > 0)
                    {
                        if (_scanBdProperty.LS9926Data.CurFlashIndex >= _scanBdProperty.LS9926Data.CurFlashTotal)
                        {
                            comboBox_FlashTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox_FlashTotal.SelectedIndex = _scanBdProperty.LS9926Data.CurFlashIndex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are discarded. The controls may be left partly updated, but _isChange
                // is still reset.
                ex.ToString();
            }
            finally
            {
                _isChange = false;
            }


        }
        public virtual void UpdateCapability()
        {
            // Needs both the board and the sender. Capability is rebuilt from the board and the
            // sender's field rate.
            if (_scanBdProperty == null || _senderProperty == null)
                return;
            _scanBdCapability = new ScannerCapability5042();
            //扫描驱动系统能力更新
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            // Runs only during initialisation. A Value3D of -1 is treated as 3D on. When that
            // disagrees with the sender's Is3DEnable, the calculator is switched to -1 or 0.
            // Either way its data is copied into the board.
            if (_ls9926Special != null && _isIntialUI)
            {
                bool isTrueCurUi = false;
                if (_ls9926Special.ls9926Data.Value3D == -1)
                {
                    isTrueCurUi = true;
                }
                if (isTrueCurUi != _senderProperty.Is3DEnable)
                {
                    _ls9926Special.UpDate3DParam(_senderProperty.Is3DEnable?-1:0);
                }
                _ls9926Special.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
            }

            // Runs only with a listener attached. The event fires first, then the board's
            // ShiftUnitNum becomes the shift length. Setting the text box may raise its
            // TextChanged handler, and UpdateShiftLenParam then re-applies the value to the
            // calculator.
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
                _scanBdProperty.LS9926Data.ShiftLenth = _scanBdProperty.ShiftUnitNum;
                textBox_moveStepLength.Text = _scanBdProperty.LS9926Data.ShiftLenth.ToString();
                UpdateShiftLenParam();
            }
        }



        /// <summary>
        /// Rebuilds the start-refresh, max-refresh and high-number combos from the given data,
        /// using the match-or-last rule of UpdateParamtersUI. _isChange is not set here, so each
        /// new selection can raise that combo's change handler.
        /// </summary>
        private void UpdateMaxRefresh(LS9926Data lsData)
        {
            try
            {
                // A null argument leaves all three combos unchanged.
                if (lsData == null)
                {
                    return;
                }
                comboBox_StartRefresh.Items.Clear();
                //update 集合
                int refreshIdx = 0;
                foreach (int rr in lsData.StarRefreshRateList)
                {
                    comboBox_StartRefresh.Items.Add((rr).ToString());
                }
                //选择状态的
                foreach (int item in lsData.StarRefreshRateList)
                {
                    if (item.ToString() == lsData.StarRefreshRate.ToString())
                    {
                        break;
                    }
                    refreshIdx++;
                }
                if (refreshIdx == lsData.StarRefreshRateList.Count)
                {
                    comboBox_StartRefresh.SelectedIndex = (refreshIdx - 1);
                }
                else
                {
                    comboBox_StartRefresh.SelectedIndex = (refreshIdx);
                }
                //update 最高刷新;
                int StartRefreshRateIdx = 0;
                comboBox_MaxRefresh.Items.Clear();
                foreach (int rr in lsData.MaxRefreshRateList)
                {
                    comboBox_MaxRefresh.Items.Add((rr).ToString());
                }
                //选择状态的
                foreach (int item in lsData.MaxRefreshRateList)
                {
                    if (item.ToString() == lsData.MaxRefreshRate.ToString())
                    {
                        break;
                    }
                    StartRefreshRateIdx++;
                }
                if (StartRefreshRateIdx == lsData.MaxRefreshRateList.Count)
                {
                    comboBox_MaxRefresh.SelectedIndex = (StartRefreshRateIdx - 1);
                }
                else
                {
                    comboBox_MaxRefresh.SelectedIndex = (StartRefreshRateIdx);
                }
                int mIdx = 0;
                comboBox_highNumber.Items.Clear();
                foreach (int high in lsData.HighNumberList)
                {
                    comboBox_highNumber.Items.Add((high).ToString());
                }
                //选择状态的
                foreach (int item in lsData.HighNumberList)
                {
                    if (item.ToString() == lsData.HighNumber.ToString())
                    {
                        break;
                    }
                    mIdx++;
                }
                if (mIdx == lsData.HighNumberList.Count)
                {
                    comboBox_highNumber.SelectedIndex = (mIdx - 1);
                }
                else
                {
                    comboBox_highNumber.SelectedIndex = (mIdx);
                }
            }
            catch (Exception ex)
            {
                // Errors are discarded. Combos after the failing step keep their previous items.
                ex.ToString();
            }
        }

        private void IntialSimplyStatus()
        {
            // The dictionary entry takes priority when present; otherwise the state comes from
            // LS9929Data, not LS9926Data. Changing Checked raises the simplified-mode handler
            // unless _isChange is set.
            if (_scannerFunctionDic != null && _scannerFunctionDic.ContainsKey(ScannerFunctionListEnum.ProgramIsSimplyVersion))
            {
                checkBox_Is9929Simplied.Checked = _scannerFunctionDic[ScannerFunctionListEnum.ProgramIsSimplyVersion];
            }
            else
            {
                checkBox_Is9929Simplied.Checked = _scanBdProperty.LS9929Data.IsSimplyfy;
            }
        }

        private void UpdateShiftLenParam()
        {
            int shiftLenth = 0;
            // Non-numeric text, or no calculator yet, resets the box to 64 and stops. That text
            // change can itself raise TextChanged.
            if (int.TryParse(textBox_moveStepLength.Text, out shiftLenth) == false || _ls9926Special == null)
            {
                textBox_moveStepLength.Text = "64";
                return;
            }
            // The text already parsed above, so this conversion cannot fail here.
            int szValue = Convert.ToInt32(textBox_moveStepLength.Text);
            // Only values of at least 16 that are multiples of 16 are applied: 48 passes, while 40
            // and 8 are ignored. A changed length first resets the compensation to the
            // calculator's default. A non-zero UpdateShiftLength result shows the
            // shift-clock-too-low warning.
            if (szValue >= 16 && szValue % 16 == 0)
            {
                if (_ls9926Special.ls9926Data.ShiftLenth != szValue)
                {
                    double temp = _ls9926Special.GetDefaultConpensate();
                    _ls9926Special.ls9926Data.CompensateValue = temp;
                }
                _ls9926Special.ls9926Data.ShiftLenth = Convert.ToInt32(textBox_moveStepLength.Text);
                if (_ls9926Special.UpdateShiftLength(Convert.ToInt32(textBox_moveStepLength.Text)) != 0)
                {
                    const string warning = "移位时钟太小，请提高移位时钟！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warning, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }
        #region 函  数:

        /// <summary>
        /// Reload entry point for callers. It loads the data, then recomputes capability while
        /// _isIntialUI is still true, so the 3D reconciliation in UpdateCapability runs.
        /// </summary>
        public virtual void UpdateParameters()
        {
            //初始化标识【防止出现参数有问题】
            _isIntialUI = true;
            //里边调用了更新能力系统，放在默认的更新参数前边来
            InitalizaFromDat();

            UpdateCapability();
            _isIntialUI = false; 
        }

        /// <summary>
        /// 将界面数据添加到扫描板属性中
        /// </summary>
        private void GetDataToScanBP()
        {
            // Copies calculator timing into the board's fields. All eight SubFieldPart entries
            // receive the same BitsNum, and the cast to byte keeps only the low eight bits.
            // UpdateCapability runs last so capability reflects the new timing.
            _scanBdProperty.RefNumPerVs = _ls9926Special.ls9926Data.Factor;
            _scanBdProperty.SubFields = _ls9926Special.ls9926Data.SubFrameNum;
            _scanBdProperty.DclkUnitCycle = (byte)_ls9926Special.ls9926Data.FrequenceDivsion;

            byte pd = (byte)_ls9926Special.ls9926Data.BitsNum;
            byte[] subFieldPart = { pd, pd, pd, pd, pd, pd, pd, pd };
            _scanBdProperty.SubFieldPart = subFieldPart;
            _scanBdProperty.ShiftUnitNum = _ls9926Special.ls9926Data.ShiftLenth;
            UpdateCapability();
        }
        #endregion

        #region UI事件

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the controls are being filled, or before the calculator exists, a selection
            // change only pushes timing into the board, and only if board and sender are both set.
            // Repopulating this list in UpdateParamtersUI can therefore update capability.
            if (_isChange || _ls9926Special == null)
            {
                if (_ls9926Special != null && _scanBdProperty != null && _senderProperty!=null)
                {
                    GetDataToScanBP();
                }
                return;
            }
            // For a user change, the selected two-decimal text is parsed back to a double and
            // applied. The default clock phase is shown only if it lies in 0..31, and setting it
            // runs the phase handler.
            _ls9926Special.ls9926Data.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
            _ls9926Special.UpdateShiftClock(Convert.ToDouble(comboBox_ShiftClock.SelectedItem));
            int value = _ls9926Special.GetDefaultClock();
            if (value >= 0 && value <= 31)
            {
                numericUpDown_Conpensate.Value = value;
            }
            UpdataParam();
            UpdataGamma();
            // The row clock phase is taken after the parameter and gamma refresh. The data is then
            // copied to the board.
            _ls9926Special.ls9926Data.LineClockPhase=_ls9926Special.GetRowDefaultClock();
            _ls9926Special.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
        }

        private void textBox_moveStepLength_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null)
            {
                return;
            }
            // Empty text is left alone so the user can clear the box while typing; non-numeric
            // text is replaced by 64.
            if (textBox_moveStepLength.Text == "")
            {
                return;
            }
            int shiftLenth = 0;
            if (int.TryParse(textBox_moveStepLength.Text, out shiftLenth) == false)
            {
                textBox_moveStepLength.Text = "64";
                return;
            }
            int szValue = Convert.ToInt32(textBox_moveStepLength.Text);
            // Same multiple-of-16 rule as UpdateShiftLenParam. Here the warning returns before the
            // parameter and gamma refresh.
            if (szValue >= 16 && szValue % 16 == 0)
            {
                if (_ls9926Special.ls9926Data.ShiftLenth != szValue)
                {
                    double temp = _ls9926Special.GetDefaultConpensate();
                    _ls9926Special.ls9926Data.CompensateValue = temp;
                    _ls9926Special.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
                }
                _ls9926Special.ls9926Data.ShiftLenth = Convert.ToInt32(textBox_moveStepLength.Text);
                if (_ls9926Special.UpdateShiftLength(Convert.ToInt32(textBox_moveStepLength.Text)) != 0)
                {
                    const string warning = "移位时钟太小，请提高移位时钟！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warning, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                UpdataParam();
                UpdataGamma();
            }
        }
        /// <summary>
        /// Shared tail of most handlers: recompute with Initailize(false), copy the result to the
        /// board, then refill the controls with _isChange held.
        /// </summary>
        private void UpdataParam()
        {

            _ls9926Special.Initailize(false);
            _ls9926Special.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
            UpdateParamtersUI();
        }
        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null)
            {
                return;
            }

            // The max-brightness value is written into MaxBrightness here before UpdateMaxBright is
            // called.
            _ls9926Special.ls9926Data.MaxBrightness = (int)numericUpDown_maxBrightValue.Value;
            _ls9926Special.UpdateMaxBright((int)numericUpDown_maxBrightValue.Value);
            UpdataParam();
        }
        /// <summary>
        /// Also ignored during initialisation, when UpdateParamtersUI reselects this combo. This
        /// handler copies to the board and refreshes the UI directly, so Initailize is not run.
        /// </summary>
        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null || _isIntialUI)
            {
                return;
            }
            int scanCount = Convert.ToInt32(comboBox_highNumber.SelectedItem);
            _ls9926Special.ls9926Data.HighNumber = scanCount;
            _ls9926Special.UpdateHighNumber(scanCount);
            _ls9926Special.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
            UpdateParamtersUI();
            UpdataGamma();
        }

        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the high-number combo, this is ignored during initialisation.
            if (_isChange || _ls9926Special == null || _isIntialUI)
            {
                return;
            }
            int startrefresh = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);
            _ls9926Special.ls9926Data.StarRefreshRate = startrefresh;
            _ls9926Special.UpdateStartRefresh(startrefresh);
            UpdataParam();
            UpdataGamma();
        }
        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the start-refresh and high-number handlers, this one does not check
            // _isIntialUI.
            if (_isChange || _ls9926Special == null)
            {
                return;
            }
            int startrefresh = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            _ls9926Special.ls9926Data.MaxRefreshRate = startrefresh;
            _ls9926Special.UpdateMaxRefresh(startrefresh);
            UpdataParam();
            UpdataGamma();
        }
        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null)
            {
                return;
            }
            // The box allows 0..63, and the value is applied as the clock phase before the full
            // refresh.
            int clockPhase = (int)numericUpDown_Conpensate.Value;
            _ls9926Special.ls9926Data.ClockPhase = clockPhase;
            _ls9926Special.UpdateClockPhase(clockPhase);
            UpdataParam();
        }
        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null)
            {
                return;
            }
            // Accepts 0..63, a wider range than the 0..31 used by the shift-clock handler. Setting
            // the box runs the phase handler, which applies the value; an unchanged value raises
            // no event.
            int value = _ls9926Special.GetDefaultClock();
            if (value >= 0 && value <= 63)
            {
                numericUpDown_Conpensate.Value = value;
            }
        }
        private void checkBox_HighFrequence_CheckedChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null)
            {
                return;
            }
            // Ticked maps to 1 and unticked to 0. The clock phase is reset to the calculator's
            // default, and the phase box then shows it after UpdataParam refills the controls.
            int sign = 0;
            if (checkBox_HighFrequence.Checked)
            {
                sign = 1;
            }
            _ls9926Special.ls9926Data.HighFrequenceStatus = sign;
            _ls9926Special.UpdateHighFrequenceStatus(sign);
            int value = _ls9926Special.GetDefaultClock();
            _ls9926Special.ls9926Data.ClockPhase = value;
            UpdataParam();
        }
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null)
            {
                return;
            }
            UpdataGamma();
        }
        private void UpdataGamma()
        {
            // Skipped during initialisation. Default start value and step go into the boxes and
            // the calculator data, but not into the board data. A step outside the box's 1..9999
            // range throws from the Value setter before the calculator fields are written.
            if (_isIntialUI)          
                return;
            int MinGamaValue;
            int GamaStep;
            _ls9926Special.GetGammaDefaultClock(out MinGamaValue, out GamaStep);
            textBox_minGama.Text = MinGamaValue.ToString();
            textBox_GammaStep.Value = GamaStep;
            _ls9926Special.ls9926Data.GammaStartValue = MinGamaValue;
            _ls9926Special.ls9926Data.GammaShift = GamaStep;

        }
        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9926Special == null)
            {
                return;
            }
            // The list index itself is the order code: 0 RGB, 1 BGR, 2 RBG, 3 GRB, 4 GBR and 5
            // BRG, as listed in the designer.
            int rs = comboBox_RGBSort.SelectedIndex;
            _ls9926Special.ls9926Data.RGBSQ = rs;
            _ls9926Special.UpdataSetRGBSeq9926(rs);
            _ls9926Special.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
            UpdateParamtersUI();
        }
        private void numericUpDown_OEHiLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Special == null || _isChange)
            {
                return;
            }
            int OEHiLevel = (int)numericUpDown_OEHiLevel.Value;
            _ls9926Special.ls9926Data.OEHiLevel = OEHiLevel;
            _ls9926Special.UpdateOEHiLevel(OEHiLevel);
            // Initailize(true) runs here, and UpdataParam then runs Initailize(false) as well.
            _ls9926Special.Initailize(true);
            UpdataParam();
        }
        private void numericUpDown_OELoLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Special == null || _isChange)
            {
                return;
            }
            int OELoLevel = (int)numericUpDown_OELoLevel.Value;
            _ls9926Special.ls9926Data.OELoLevel = OELoLevel;
            _ls9926Special.UpdateOELoLevel(OELoLevel);
            // Same sequence as the high-level handler, applied to the low level.
            _ls9926Special.Initailize(true);
            UpdataParam();
        }
        private void comboBox_FlashTotal_DropDownClosed(object sender, EventArgs e)
        {
            // Fires when the drop-down closes, not on a selection change, and checks neither
            // _isChange nor a null calculator, so the calculator must already exist. Only a
            // different index is applied.
            ComboBoxDataSet item = (ComboBoxDataSet)comboBox_FlashTotal.SelectedItem;
            if (item != null)
            {
                int index = (Int32)item.Data;
                if (index != _ls9926Special.ls9926Data.CurFlashIndex)
                {
                    _ls9926Special.ls9926Data.CurFlashIndex = index;
                    _ls9926Special.SetCurFlashIndex(index);
                    UpdataParam();
                }
            }
        }

        #endregion
        /// <summary>
        /// 简化版使用与否
        /// </summary>
        private void checkBox_Is9926Simplied_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9926Special == null || _isChange)
            {
                return;
            }
            // Applies the mode to the calculator and the board without re-running UpdataParam, so
            // the other controls are not refilled.
            _ls9926Special.ls9926Data.IsSimplyfy = checkBox_Is9929Simplied.Checked;
            _ls9926Special.SetJianMode(_ls9926Special.ls9926Data.IsSimplyfy);
            _ls9926Special.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container; the base class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. groupBox1, holding the gamma, contrast, frame, system clock and RGB
        /// order controls, is hidden and 10 pixels high. UpdateParamtersUI and the handlers still
        /// read and write those controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.label_contrast = new System.Windows.Forms.Label();
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_sysClkAndPhase = new System.Windows.Forms.TextBox();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox_RGBSort = new System.Windows.Forms.ComboBox();
            this.label_RGBSort = new System.Windows.Forms.Label();
            this.comboBox_FlashTotal = new System.Windows.Forms.ComboBox();
            this.label_FlashTotal = new System.Windows.Forms.Label();
            this.checkBox_Is9929Simplied = new System.Windows.Forms.CheckBox();
            this.label_Is9926Simplied = new System.Windows.Forms.Label();
            this.numericUpDown_OELoLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevel = new System.Windows.Forms.Label();
            this.numericUpDown_OEHiLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevelLimit = new System.Windows.Forms.Label();
            this.checkBox_HighFrequence = new System.Windows.Forms.CheckBox();
            this.crystalButton_Default = new Nova.Control.CrystalButton();
            this.label_ClockPhase1 = new System.Windows.Forms.Label();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_ClockPhase = new System.Windows.Forms.Label();
            this.comboBox_MaxRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.label_moveStepLengthLable = new System.Windows.Forms.Label();
            this.textBox_moveStepLength = new System.Windows.Forms.TextBox();
            this.label_moveStepLength = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_BrightEfficiency = new System.Windows.Forms.TextBox();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.label_MaxRefresh = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_minGama);
            this.groupBox1.Controls.Add(this.textBox_minGama);
            this.groupBox1.Controls.Add(this.textBox_MaxGama);
            this.groupBox1.Controls.Add(this.label_MaxGama);
            this.groupBox1.Controls.Add(this.label_GammaStep);
            this.groupBox1.Controls.Add(this.textBox_GammaStep);
            this.groupBox1.Controls.Add(this.textBox_contrast);
            this.groupBox1.Controls.Add(this.label_contrast);
            this.groupBox1.Controls.Add(this.crystalButton_DefaultGamma);
            this.groupBox1.Controls.Add(this.textBox_Frame);
            this.groupBox1.Controls.Add(this.label_Frame);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textBox_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.comboBox_RGBSort);
            this.groupBox1.Controls.Add(this.label_RGBSort);
            this.groupBox1.Location = new System.Drawing.Point(16, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 10);
            this.groupBox1.TabIndex = 329;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(15, 74);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 291;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(105, 73);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_minGama.TabIndex = 289;
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(105, 98);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_MaxGama.TabIndex = 292;
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(15, 101);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(83, 20);
            this.label_MaxGama.TabIndex = 293;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoSize = true;
            this.label_GammaStep.Location = new System.Drawing.Point(15, 128);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(71, 12);
            this.label_GammaStep.TabIndex = 294;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(105, 124);
            this.textBox_GammaStep.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBox_GammaStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.Name = "textBox_GammaStep";
            this.textBox_GammaStep.Size = new System.Drawing.Size(96, 21);
            this.textBox_GammaStep.TabIndex = 295;
            this.textBox_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(105, 150);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(96, 21);
            this.textBox_contrast.TabIndex = 296;
            // 
            // label_contrast
            // 
            this.label_contrast.AutoEllipsis = true;
            this.label_contrast.Location = new System.Drawing.Point(15, 153);
            this.label_contrast.Name = "label_contrast";
            this.label_contrast.Size = new System.Drawing.Size(71, 20);
            this.label_contrast.TabIndex = 297;
            this.label_contrast.Text = "对比度:";
            // 
            // crystalButton_DefaultGamma
            // 
            this.crystalButton_DefaultGamma.AutoEllipsis = true;
            this.crystalButton_DefaultGamma.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultGamma.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultGamma.ButtonCornorRadius = 3;
            this.crystalButton_DefaultGamma.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultGamma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultGamma.IsButtonFoucs = false;
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(206, 75);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 312;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultGamma.Click += new System.EventHandler(this.crystalButton_DefaultGamma_Click);
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(117, 20);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(96, 21);
            this.textBox_Frame.TabIndex = 270;
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(12, 21);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(100, 20);
            this.label_Frame.TabIndex = 269;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.Location = new System.Drawing.Point(224, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 20);
            this.label15.TabIndex = 271;
            this.label15.Text = "Hz";
            // 
            // textBox_sysClkAndPhase
            // 
            this.textBox_sysClkAndPhase.Location = new System.Drawing.Point(117, 47);
            this.textBox_sysClkAndPhase.Name = "textBox_sysClkAndPhase";
            this.textBox_sysClkAndPhase.Size = new System.Drawing.Size(96, 21);
            this.textBox_sysClkAndPhase.TabIndex = 268;
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(12, 48);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(100, 20);
            this.label_sysClkAndPhase.TabIndex = 267;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.Location = new System.Drawing.Point(224, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 20);
            this.label16.TabIndex = 272;
            this.label16.Text = "MHz";
            // 
            // comboBox_RGBSort
            // 
            this.comboBox_RGBSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGBSort.FormattingEnabled = true;
            this.comboBox_RGBSort.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RGBSort.Location = new System.Drawing.Point(105, 177);
            this.comboBox_RGBSort.Name = "comboBox_RGBSort";
            this.comboBox_RGBSort.Size = new System.Drawing.Size(96, 20);
            this.comboBox_RGBSort.TabIndex = 314;
            this.comboBox_RGBSort.SelectedIndexChanged += new System.EventHandler(this.comboBox_RGBSort_SelectedIndexChanged);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Location = new System.Drawing.Point(3, 180);
            this.label_RGBSort.Name = "label_RGBSort";
            this.label_RGBSort.Size = new System.Drawing.Size(64, 12);
            this.label_RGBSort.TabIndex = 313;
            this.label_RGBSort.Text = "RGB顺序:";
            // 
            // comboBox_FlashTotal
            // 
            this.comboBox_FlashTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlashTotal.FormattingEnabled = true;
            this.comboBox_FlashTotal.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_FlashTotal.Location = new System.Drawing.Point(368, 97);
            this.comboBox_FlashTotal.Name = "comboBox_FlashTotal";
            this.comboBox_FlashTotal.Size = new System.Drawing.Size(96, 20);
            this.comboBox_FlashTotal.TabIndex = 328;
            this.comboBox_FlashTotal.DropDownClosed += new System.EventHandler(this.comboBox_FlashTotal_DropDownClosed);
            // 
            // label_FlashTotal
            // 
            this.label_FlashTotal.AutoEllipsis = true;
            this.label_FlashTotal.Location = new System.Drawing.Point(263, 96);
            this.label_FlashTotal.Name = "label_FlashTotal";
            this.label_FlashTotal.Size = new System.Drawing.Size(84, 18);
            this.label_FlashTotal.TabIndex = 327;
            this.label_FlashTotal.Text = "抗干扰:";
            this.label_FlashTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_Is9929Simplied
            // 
            this.checkBox_Is9929Simplied.Location = new System.Drawing.Point(370, 131);
            this.checkBox_Is9929Simplied.Name = "checkBox_Is9929Simplied";
            this.checkBox_Is9929Simplied.Size = new System.Drawing.Size(104, 19);
            this.checkBox_Is9929Simplied.TabIndex = 326;
            this.checkBox_Is9929Simplied.Text = "精简版";
            this.checkBox_Is9929Simplied.UseVisualStyleBackColor = true;
            this.checkBox_Is9929Simplied.CheckedChanged += new System.EventHandler(this.checkBox_Is9926Simplied_CheckedChanged);
            // 
            // label_Is9926Simplied
            // 
            this.label_Is9926Simplied.AutoEllipsis = true;
            this.label_Is9926Simplied.Location = new System.Drawing.Point(262, 131);
            this.label_Is9926Simplied.Name = "label_Is9926Simplied";
            this.label_Is9926Simplied.Size = new System.Drawing.Size(101, 18);
            this.label_Is9926Simplied.TabIndex = 325;
            this.label_Is9926Simplied.Text = "9926程序版本：";
            this.label_Is9926Simplied.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OELoLevel
            // 
            this.numericUpDown_OELoLevel.Location = new System.Drawing.Point(173, 159);
            this.numericUpDown_OELoLevel.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OELoLevel.Name = "numericUpDown_OELoLevel";
            this.numericUpDown_OELoLevel.Size = new System.Drawing.Size(38, 21);
            this.numericUpDown_OELoLevel.TabIndex = 324;
            this.numericUpDown_OELoLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_OELoLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OELoLevel_ValueChanged);
            // 
            // label_OEHiLevel
            // 
            this.label_OEHiLevel.AutoEllipsis = true;
            this.label_OEHiLevel.Location = new System.Drawing.Point(14, 159);
            this.label_OEHiLevel.Name = "label_OEHiLevel";
            this.label_OEHiLevel.Size = new System.Drawing.Size(80, 20);
            this.label_OEHiLevel.TabIndex = 320;
            this.label_OEHiLevel.Text = "通讯脉宽高：";
            this.label_OEHiLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OEHiLevel
            // 
            this.numericUpDown_OEHiLevel.Location = new System.Drawing.Point(119, 159);
            this.numericUpDown_OEHiLevel.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OEHiLevel.Name = "numericUpDown_OEHiLevel";
            this.numericUpDown_OEHiLevel.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_OEHiLevel.TabIndex = 321;
            this.numericUpDown_OEHiLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_OEHiLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OEHiLevel_ValueChanged);
            // 
            // label_OEHiLevelLimit
            // 
            this.label_OEHiLevelLimit.AutoEllipsis = true;
            this.label_OEHiLevelLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_OEHiLevelLimit.Location = new System.Drawing.Point(214, 159);
            this.label_OEHiLevelLimit.Name = "label_OEHiLevelLimit";
            this.label_OEHiLevelLimit.Size = new System.Drawing.Size(49, 20);
            this.label_OEHiLevelLimit.TabIndex = 322;
            this.label_OEHiLevelLimit.Text = "(3~15)";
            this.label_OEHiLevelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_HighFrequence
            // 
            this.checkBox_HighFrequence.AutoSize = true;
            this.checkBox_HighFrequence.Location = new System.Drawing.Point(501, 34);
            this.checkBox_HighFrequence.Name = "checkBox_HighFrequence";
            this.checkBox_HighFrequence.Size = new System.Drawing.Size(48, 16);
            this.checkBox_HighFrequence.TabIndex = 311;
            this.checkBox_HighFrequence.Text = "降频";
            this.checkBox_HighFrequence.UseVisualStyleBackColor = true;
            this.checkBox_HighFrequence.CheckedChanged += new System.EventHandler(this.checkBox_HighFrequence_CheckedChanged);
            // 
            // crystalButton_Default
            // 
            this.crystalButton_Default.AutoEllipsis = true;
            this.crystalButton_Default.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Default.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Default.ButtonCornorRadius = 3;
            this.crystalButton_Default.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Default.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Default.IsButtonFoucs = false;
            this.crystalButton_Default.Location = new System.Drawing.Point(517, 65);
            this.crystalButton_Default.Name = "crystalButton_Default";
            this.crystalButton_Default.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Default.TabIndex = 310;
            this.crystalButton_Default.Text = "默认";
            this.crystalButton_Default.Transparency = 50;
            this.crystalButton_Default.UseVisualStyleBackColor = false;
            this.crystalButton_Default.Click += new System.EventHandler(this.crystalButton_Default_Click);
            // 
            // label_ClockPhase1
            // 
            this.label_ClockPhase1.AutoEllipsis = true;
            this.label_ClockPhase1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ClockPhase1.Location = new System.Drawing.Point(471, 64);
            this.label_ClockPhase1.Name = "label_ClockPhase1";
            this.label_ClockPhase1.Size = new System.Drawing.Size(42, 20);
            this.label_ClockPhase1.TabIndex = 309;
            this.label_ClockPhase1.Text = "(0~63)";
            this.label_ClockPhase1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(368, 64);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_Conpensate.TabIndex = 308;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // label_ClockPhase
            // 
            this.label_ClockPhase.AutoEllipsis = true;
            this.label_ClockPhase.Location = new System.Drawing.Point(262, 63);
            this.label_ClockPhase.Name = "label_ClockPhase";
            this.label_ClockPhase.Size = new System.Drawing.Size(53, 20);
            this.label_ClockPhase.TabIndex = 307;
            this.label_ClockPhase.Text = "时钟相位";
            this.label_ClockPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRefresh.FormattingEnabled = true;
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(118, 38);
            this.comboBox_MaxRefresh.MaxDropDownItems = 60;
            this.comboBox_MaxRefresh.Name = "comboBox_MaxRefresh";
            this.comboBox_MaxRefresh.Size = new System.Drawing.Size(95, 20);
            this.comboBox_MaxRefresh.TabIndex = 306;
            this.comboBox_MaxRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_MaxRefresh_SelectedIndexChanged);
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(117, 97);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(95, 20);
            this.comboBox_StartRefresh.TabIndex = 305;
            this.comboBox_StartRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_StartRefresh_SelectedIndexChanged);
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(118, 67);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(95, 20);
            this.comboBox_highNumber.TabIndex = 304;
            this.comboBox_highNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_highNumber_SelectedIndexChanged);
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(13, 69);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(100, 20);
            this.label_highNumber.TabIndex = 303;
            this.label_highNumber.Text = "模式:";
            this.label_highNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(368, 32);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 300;
            this.numericUpDown_maxBrightValue.ValueChanged += new System.EventHandler(this.numericUpDown_maxBrightValue_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(473, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 20);
            this.label14.TabIndex = 299;
            this.label14.Text = "%";
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(262, 33);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(71, 20);
            this.label_maxBrightValue.TabIndex = 298;
            this.label_maxBrightValue.Text = "最大亮度：";
            // 
            // label_moveStepLengthLable
            // 
            this.label_moveStepLengthLable.AutoEllipsis = true;
            this.label_moveStepLengthLable.Location = new System.Drawing.Point(476, 7);
            this.label_moveStepLengthLable.Name = "label_moveStepLengthLable";
            this.label_moveStepLengthLable.Size = new System.Drawing.Size(113, 20);
            this.label_moveStepLengthLable.TabIndex = 287;
            this.label_moveStepLengthLable.Text = "(>=16)需16的倍数";
            this.label_moveStepLengthLable.Visible = false;
            // 
            // textBox_moveStepLength
            // 
            this.textBox_moveStepLength.Location = new System.Drawing.Point(368, 4);
            this.textBox_moveStepLength.Name = "textBox_moveStepLength";
            this.textBox_moveStepLength.Size = new System.Drawing.Size(96, 21);
            this.textBox_moveStepLength.TabIndex = 286;
            this.textBox_moveStepLength.TextChanged += new System.EventHandler(this.textBox_moveStepLength_TextChanged);
            // 
            // label_moveStepLength
            // 
            this.label_moveStepLength.AutoEllipsis = true;
            this.label_moveStepLength.Location = new System.Drawing.Point(262, 7);
            this.label_moveStepLength.Name = "label_moveStepLength";
            this.label_moveStepLength.Size = new System.Drawing.Size(77, 20);
            this.label_moveStepLength.TabIndex = 285;
            this.label_moveStepLength.Text = "移位长度:";
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Location = new System.Drawing.Point(221, 132);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 20);
            this.label11.TabIndex = 284;
            this.label11.Text = "%";
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Enabled = false;
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(117, 128);
            this.textBox_BrightEfficiency.Name = "textBox_BrightEfficiency";
            this.textBox_BrightEfficiency.Size = new System.Drawing.Size(94, 21);
            this.textBox_BrightEfficiency.TabIndex = 283;
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(12, 129);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(100, 20);
            this.label_BrightEfficiency36.TabIndex = 282;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            this.label_BrightEfficiency36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(222, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 20);
            this.label2.TabIndex = 281;
            this.label2.Text = "Hz";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(223, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 20);
            this.label1.TabIndex = 280;
            this.label1.Text = "Hz";
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(12, 98);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_StartRefresh.TabIndex = 277;
            this.label_StartRefresh.Text = "起辉刷新率:";
            this.label_StartRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.AutoEllipsis = true;
            this.label_MaxRefresh.Location = new System.Drawing.Point(13, 37);
            this.label_MaxRefresh.Name = "label_MaxRefresh";
            this.label_MaxRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_MaxRefresh.TabIndex = 276;
            this.label_MaxRefresh.Text = "最高刷新率:";
            this.label_MaxRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(221, 13);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 20);
            this.label_MHZ36.TabIndex = 275;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(118, 9);
            this.comboBox_ShiftClock.MaxDropDownItems = 60;
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 273;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(13, 10);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(100, 20);
            this.label_ShiftClock36.TabIndex = 274;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_DriverChip9926
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBox_FlashTotal);
            this.Controls.Add(this.label_FlashTotal);
            this.Controls.Add(this.checkBox_Is9929Simplied);
            this.Controls.Add(this.label_Is9926Simplied);
            this.Controls.Add(this.numericUpDown_OELoLevel);
            this.Controls.Add(this.label_OEHiLevel);
            this.Controls.Add(this.numericUpDown_OEHiLevel);
            this.Controls.Add(this.label_OEHiLevelLimit);
            this.Controls.Add(this.checkBox_HighFrequence);
            this.Controls.Add(this.crystalButton_Default);
            this.Controls.Add(this.label_ClockPhase1);
            this.Controls.Add(this.numericUpDown_Conpensate);
            this.Controls.Add(this.label_ClockPhase);
            this.Controls.Add(this.comboBox_MaxRefresh);
            this.Controls.Add(this.comboBox_StartRefresh);
            this.Controls.Add(this.comboBox_highNumber);
            this.Controls.Add(this.label_highNumber);
            this.Controls.Add(this.numericUpDown_maxBrightValue);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label_maxBrightValue);
            this.Controls.Add(this.label_moveStepLengthLable);
            this.Controls.Add(this.textBox_moveStepLength);
            this.Controls.Add(this.label_moveStepLength);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBox_BrightEfficiency);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_StartRefresh);
            this.Controls.Add(this.label_MaxRefresh);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock36);
            this.Name = "UC_Capability_DriverChip9926";
            this.Size = new System.Drawing.Size(604, 219);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip9926_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.TextBox textBox_sysClkAndPhase;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHZ36;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.Label label_StartRefresh;
        private System.Windows.Forms.Label label_MaxRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_BrightEfficiency;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_moveStepLength;
        /// <summary>
        /// Shift length entry; every text change is checked against the multiple-of-16 rule.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_moveStepLength;
        private System.Windows.Forms.Label label_moveStepLengthLable;
        private System.Windows.Forms.Label label_minGama;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        /// <summary>
        /// A NumericUpDown despite the textBox prefix. Its 1..9999 range limits the gamma step that
        /// UpdateParamtersUI and UpdataGamma can set.
        /// </summary>
        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_contrast;
        private System.Windows.Forms.TextBox textBox_contrast;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.Label label_highNumber;
        private Nova.Control.ComboBoxWithTooltip comboBox_highNumber;
        private Nova.Control.ComboBoxWithTooltip comboBox_StartRefresh;
        private Nova.Control.ComboBoxWithTooltip comboBox_MaxRefresh;
        private Nova.Control.CrystalButton crystalButton_Default;
        private System.Windows.Forms.Label label_ClockPhase1;
        /// <summary>
        /// Clock-phase box with range 0..63. Its ValueChanged handler applies the phase and
        /// refreshes everything.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        private System.Windows.Forms.Label label_ClockPhase;
        private System.Windows.Forms.CheckBox checkBox_HighFrequence;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.ComboBox comboBox_RGBSort;
        private System.Windows.Forms.Label label_RGBSort;
        private System.Windows.Forms.NumericUpDown numericUpDown_OELoLevel;
        private System.Windows.Forms.Label label_OEHiLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_OEHiLevel;
        private System.Windows.Forms.Label label_OEHiLevelLimit;
        private System.Windows.Forms.Label label_Is9926Simplied;
        /// <summary>
        /// Simplified-mode checkbox, read by SaveParameter and by its CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Is9929Simplied;
        private System.Windows.Forms.Label label_FlashTotal;
        /// <summary>
        /// Flash-index combo that UpdateParamtersUI binds to the Def entry list. Only its
        /// DropDownClosed event is handled.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_FlashTotal;
        private System.Windows.Forms.GroupBox groupBox1;

        #endregion
    }
}
