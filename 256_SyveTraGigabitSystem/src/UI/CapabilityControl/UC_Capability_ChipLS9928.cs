/*
 * A Windows Forms user control that edits the chip-specific scan-board parameters for ChipLS9928
 * and recomputes the board's capability from them. Assigning ScanBdProperty clones the board's
 * ChipPropey into the working copy _extendProperty, reads its parameters for the module's decode
 * type and fills every control. Assigning SenderProperty recomputes the capability through
 * _chipInfo.ScanBdCap. Each control handler writes its value into _extendProperty, calls the
 * matching Update method and usually copies the result back into ChipPropey before refilling the
 * UI. Two flags, _isChange and _isIntialUI, keep handlers from acting while code itself fills
 * controls, and SaveParameter commits the working copy and writes a gamma table file.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    /// <summary>
    /// MEF composition finds this control through the UC_Capability_Base contract, so hosts obtain
    /// it by that base type rather than by name.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipLS9928 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Replaced as a whole through the write-only ScannerFunctionDic property; nothing in this
        /// class adds entries to it.
        /// </summary>
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        /// <summary>
        /// Stored by the write-only ClkAndPhase setter.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Raised from the Load handler and from UpdateCapability after the capability is
        /// recomputed, so a listener can read ScanBdCapability again.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        /// <summary>
        /// The board being edited. Handlers that commit edits dereference it and its ChipPropey
        /// directly, so it must be assigned before the user changes any control.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate for the capability calculation and Is3DEnable for the 3D sync in
        /// UpdateCapability.
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 接口类
        /// </summary>
        private ChipLS9928Info _chipInfo = null;
        
        /// <summary>
        /// Returns the capability last recomputed by UpdateCapability; _chipInfo is created in the
        /// constructor, so the getter works before any property has been assigned.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// True while code is writing into the controls. Handlers check it and return, so values
        /// loaded from _extendProperty are not treated as user edits and written back.
        /// </summary>
        private bool _isChange = false;
        /// <summary>
        /// True during Load and UpdateParameters. It turns on the 3D sync in UpdateCapability, and
        /// it makes UpdataGamma and the shift-length handler skip their work.
        /// </summary>
        private bool _isIntialUI = false;

        /// <summary>
        /// Written after the gamma value at the start of the gamma file.
        /// </summary>
        private static char GAMMADIVIDE = (char)(42);
        /// <summary>
        /// Written after each of the four range values in the gamma file header.
        /// </summary>
        private static char GAMMARANGEDIVIDE = (char)(35);
        /// <summary>
        /// Written between consecutive gamma table entries, with none after the last one.
        /// </summary>
        private static char GAMMATABLEDIVIDE = (char)(44);

        /// <summary>
        /// The designer builds the controls first, then the chip type and the parameter info object
        /// are set.
        /// </summary>
        public UC_Capability_ChipLS9928()
        {
            InitializeComponent();
            ChipType = ChipType.ChipLS9928;
            _chipInfo = new ChipLS9928Info();
            // Double buffering reduces flicker while many controls are refilled at once.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// The setter is the main entry point: it loads the working copy from the board and then
        /// refreshes both the UI and the capability.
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

                // A clone is taken only when ChipPropey really is a ChipLS9928ExtendProperty.
                // Otherwise _extendProperty keeps its earlier value, and when that is still null
                // InitalizaFromData returns at once.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipLS9928ExtendProperty)
                {
                    // Working on a clone keeps edits away from the board until CopyTo writes them
                    // back.
                    _extendProperty = (ChipLS9928ExtendProperty)(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty).Clone();
                }
                // InitalizaFromData runs here and again inside UpdateParameters, which also calls
                // UpdateCapability with _isIntialUI set. The final UpdateCapability then runs once
                // more with the flag cleared.
                InitalizaFromData();
                UpdateParameters();

                UpdateCapability();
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
        /// Setting the sender reloads the parameters so that the field rate and the 3D setting are
        /// applied to the capability.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Evaluated again on every read.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Working copy of the chip parameters. UI handlers edit it, and CopyTo pushes it back into
        /// the board's ChipPropey.
        /// </summary>
        private ChipLS9928ExtendProperty _extendProperty = null;
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set { _scannerFunctionDic = value; }
        }

        /// <summary>
        /// Commits the working copy: it refreshes the derived values, copies them onto the board,
        /// copies the gamma table into the red channel table and writes the gamma file.
        /// </summary>
        public void SaveParameter()
        {
            // With no working copy there is nothing to commit, and the board is left unchanged.
            if (_extendProperty == null)
            {
                return;
            }

            // ScanType is taken from the board's module before UpdateParamaters(true), so the
            // values recomputed there use the current scan type.
            _extendProperty.ScanType = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _extendProperty.UpdateParamaters(true);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);

            // The number of entries copied is GameTable.Length, so RedGammaTable must be at least
            // that long or Array.Copy throws.
            Array.Copy(_extendProperty.GameTable, 0, _scanBdProperty.RedGammaTable, 0, _extendProperty.GameTable.Length);
            SaveGammaTable();
        }

        /// <summary>
        /// Writes a one-line text file: the gamma value, then the fixed pair 0 and 255, then the
        /// gamma start and max values, each followed by its separator, then the table entries
        /// separated by GAMMATABLEDIVIDE.
        /// </summary>
        private void SaveGammaTable()
        {
            // The folder string is concatenated directly, so CONFIG_FOLDER must already end with a
            // path separator.
            string gammaFileName = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";

            //先删除原来的文件
            FileInfo fileInfo = new FileInfo(gammaFileName);
            // FileInfo.Delete does nothing when the file is absent, so a first save goes through;
            // the listener below then creates the file again.
            fileInfo.Delete();

            TextWriterTraceListener writer = new TextWriterTraceListener(gammaFileName, "GammaValueFile");
            writer.Flush();

            string str = "";

            try
            {
                //获得伽玛表
                int[] vdataout;
                // The board stores gamma multiplied by ten, so a stored 28 is passed as 2.8. The
                // remaining arguments come from the working copy.
                vdataout = _extendProperty.GetNewGammaTable(_scanBdProperty.GammaValue / 10d, _extendProperty.GammaStartValue,
                    _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);


                // The header records the board's stored value as it is, without dividing it by
                // ten.
                writer.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                writer.Write(0.ToString() + GAMMARANGEDIVIDE);
                writer.Write(255.ToString() + GAMMARANGEDIVIDE);

                writer.Write(_extendProperty.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_extendProperty.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);

                // When no table is returned only the header is written.
                if (vdataout != null)
                {
                    // Every entry except the last is followed by a separator, so three values a,
                    // b, c become a, sep, b, sep, c.
                    for (int i = 0; i < vdataout.Length - 1; i++)
                    {
                        writer.Write(vdataout[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    writer.Write(vdataout[vdataout.Length - 1].ToString());
                }
                writer.Flush();
                writer.Close();
            }
            catch
            {
                // On any exception the listener is still flushed and closed, leaving whatever was
                // written so far on disk.
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Raises CapValueChanged with _isIntialUI set. It then detaches before attaching the flash
        /// drop-down handler, so a repeated Load never subscribes it twice; the designer does not
        /// wire that event.
        /// </summary>
        private void UC_Capability_DriverChip9929_Load(object sender, EventArgs e)
        {
            _isIntialUI = true;
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
            comboBox_FlashTotal.DropDownClosed -= new EventHandler(comboBox_FlashTotal_DropDownClosed);
            comboBox_FlashTotal.DropDownClosed += new EventHandler(comboBox_FlashTotal_DropDownClosed);

            _isIntialUI = false;
        }

        /// <summary>
        /// 根据Data数据设置相应的参数
        /// </summary>
        private void InitalizaFromData()
        {
            // The default applies only to the early-return path; it is overwritten from the board
            // below.
            DecodeType decType = DecodeType.DECODE_TYPE_SM16208;

            // Both the board and an existing working copy are required; the working copy only
            // exists after the ScanBdProperty setter found a matching ChipPropey.
            if (_extendProperty == null || _scanBdProperty == null)
            {
                return;
            }
            // The working copy is cloned again from the board each time, so edits not yet copied
            // back with CopyTo are discarded.
            _extendProperty = (ChipLS9928ExtendProperty)(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty).Clone();
            decType = _scanBdProperty.StandardLedModuleProp.DecType;

            // Reads the stored parameters for the module's decode type, which also decides which
            // UI variant is shown below.
            _extendProperty.ReadParamaters(false, decType);

            // The UI is filled before GammaValue is set, so that value does not affect what is
            // shown here.
            UpdateParamtersUI(_extendProperty);
            // Converts the board's scaled gamma to the real value, for example 22 becomes 2.2.
            _extendProperty.GammaValue = _scanBdProperty.GammaValue / 10.0f;
        }
       
        private void Translate()
        {

        }
             
        /// <summary>
        /// Copies every parameter of extendProperty into the controls. _isChange stays true for the
        /// whole fill so the ValueChanged and SelectedIndexChanged events it raises do not write
        /// back, and the finally block clears it even when a control rejects a value.
        /// </summary>
        private void UpdateParamtersUI(ChipLS9928ExtendProperty extendProperty)
        {
            try
            {
                _isChange = true;

                if (_scanBdProperty != null && extendProperty != null)
                {
                    // Visibility and numeric maximums are set before any value is assigned, so the
                    // values are checked against the limits of the current decode type.
                    UpdateUIShowByDecodeType(_scanBdProperty.StandardLedModuleProp.DecType);
                    SetRowDownVoltagePointOneRange(_scanBdProperty.StandardLedModuleProp.DecType);

                    SetminPulseLimit(extendProperty.OEHiLevel, extendProperty.OELoLevel);

                    textBox_sysClkAndPhase.Text = extendProperty.SystemClock.ToString();
                    textBox_BrightEfficiency.Text = extendProperty.BrightnessEfficiency.ToString();
                    textBox_moveStepLength.Text = extendProperty.ShiftLenth.ToString(); //移位长度

                    // NumericUpDown.Value throws when a value is outside Minimum..Maximum (0..63
                    // here). The empty catch then ends the fill, and later controls keep their old
                    // contents.
                    numericUpDown_Conpensate.Value = extendProperty.ClockPhase; // 时钟相位
                    numericUpDown_OEHiLevel.Value = extendProperty.OEHiLevel;
                    numericUpDown_OELoLevel.Value = extendProperty.OELoLevel;

                    //移位频率
                    comboBox_ShiftClock.Items.Clear();
                    // Counts list entries until one formats the same as ShiftClock with "0.00".
                    // For the list 20, 25, 31.25 and a clock of 25 the index is 1; for a clock of
                    // 40 nothing matches, the index reaches 3 and the last item is selected.
                    int index = 0;
                    foreach (double clockShift in extendProperty.ShiftClockList)
                    {
                        comboBox_ShiftClock.Items.Add(clockShift.ToString("0.00"));
                    }

                    foreach (double clockShift in extendProperty.ShiftClockList)
                    {
                        string clockStr = clockShift.ToString("0.00");
                        if (clockStr != extendProperty.ShiftClock.ToString("0.00"))
                        {
                            index++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // With an empty list both the index and the count are 0, so SelectedIndex
                    // becomes -1, which leaves the combo with no selection.
                    if (index == extendProperty.ShiftClockList.Count)
                    {
                        comboBox_ShiftClock.SelectedIndex = index - 1;
                    }
                    else
                    {
                        comboBox_ShiftClock.SelectedIndex = index;
                    }

                    //最大刷新率
                    int i = 0;
                    comboBox_MaxRefresh.Items.Clear();
                    foreach (int refreshValue in extendProperty.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add(refreshValue.ToString());
                    }

                    foreach (int refreshStr in extendProperty.MaxRefreshRateList)
                    {
                        string str = refreshStr.ToString();
                        if (str != extendProperty.MaxRefreshRate.ToString())
                        {
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (i == extendProperty.MaxRefreshRateList.Count)
                    {
                        comboBox_MaxRefresh.SelectedIndex = i - 1;
                    }
                    else
                    {
                        comboBox_MaxRefresh.SelectedIndex = i;
                    }

                    //抗干扰
                    comboBox_FlashTotal.DataSource = null;
                    List<ComboBoxDataSet> comboboxDataSource = new List<ComboBoxDataSet>();
                    // A total of zero or less binds an empty list. Otherwise the items are "Def0"
                    // up to "Def" followed by the total minus one, and each item's Data is its own
                    // index.
                    if (extendProperty.CurFlashTotal > 0)
                    {
                        for (int j = 0; j < extendProperty.CurFlashTotal; j++)
                        {
                            comboboxDataSource.Add(new ComboBoxDataSet("Def" + j, j));
                        }
                    }
                    comboBox_FlashTotal.DataSource = comboboxDataSource;

                    comboBox_FlashTotal.DisplayMember = "Name";
                    comboBox_FlashTotal.ValueMember = "Data";

                    if (extendProperty.CurFlashTotal > 0)
                    {
                        // A stored index outside the new list falls back to the first entry
                        // instead of throwing.
                        if (extendProperty.CurFlashIndex >= extendProperty.CurFlashTotal)
                        {
                            comboBox_FlashTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox_FlashTotal.SelectedIndex = extendProperty.CurFlashIndex;
                        }
                    }

                    //最小脉宽
                    textBox_minPulse.Text = extendProperty.MinWidth.ToString();
                    SetminPulseLimit(extendProperty.OEHiLevel, extendProperty.OELoLevel);

                    //占空比
                    comboBoxWithTooltip_DutyCycle.Items.Clear();
                    // The list is refilled from DutyRationList, replacing the designer's items;
                    // DutyRation is used as an index into it, not as a value.
                    foreach (double duty in extendProperty.DutyRationList)
                    {
                        comboBoxWithTooltip_DutyCycle.Items.Add(duty.ToString("f2"));
                    }
                    comboBoxWithTooltip_DutyCycle.SelectedIndex = extendProperty.DutyRation;

                    //行消影模式
                    comboBox_RowEliminateModeOne.Items.Clear();
                    comboBox_RowEliminateModeTwo.Items.Clear();
                    comboBox_RowEliminateModeThree.Items.Clear();
                    // All three mode combos get the same items, so the stored mode numbers are
                    // indexes into that shared list.
                    for (int j = 0; j < RowEliminateMode.Length; j++)
                    {
                        comboBox_RowEliminateModeOne.Items.Add(RowEliminateMode[j]);
                        comboBox_RowEliminateModeTwo.Items.Add(RowEliminateMode[j]);
                        comboBox_RowEliminateModeThree.Items.Add(RowEliminateMode[j]);
                    }
                    comboBox_RowEliminateModeOne.SelectedIndex = extendProperty.RowEliminateModeOne;
                    comboBox_RowEliminateModeTwo.SelectedIndex = extendProperty.RowEliminateModeTwo;
                    comboBox_RowEliminateModeThree.SelectedIndex = extendProperty.RowEliminateModeThree;

                    //行消影电位
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointOne, extendProperty.RowDownVoltagePointOne);
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointTwo, extendProperty.RowDownVoltagePointTwo);
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointThree, extendProperty.RowDownVoltagePointThree);

                    //行消影钳位
                    SetNumericUpDownControlValue(numericUpDown_RowDownClampOne, extendProperty.RowDownVoltageClampPointOne);
                    SetNumericUpDownControlValue(numericUpDown_RowDownClampTwo, extendProperty.RowDownVoltageClampPointTwo);
                    SetNumericUpDownControlValue(numericUpDown_RowDownClampThree, extendProperty.RowDownVoltageClampPointThree);

                    //行译码
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM16227TS)
                    {
                        numericUpDown_ShadowThree.Minimum = extendProperty.OEHiLevel + 2;
                    }
                    else
                    {
                        numericUpDown_ShadowThree.Minimum = extendProperty.OEHiLevel + extendProperty.OELoLevel;
                    }

                    label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum.ToString() + ")";
                    SetNumericUpDownControlValue(numericUpDown_ShadowThree, extendProperty.ShadowThree);
                    SetNumericUpDownControlValue(numericUpDown_shadow, extendProperty.ShadowZone);
                    SetNumericUpDownControlValue(numericUpDown_LineShadow, extendProperty.RowShadow);
                }
                _isChange = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                _isChange = false;
            }
        }

        /// <summary>
        /// Needs both the board and the sender. It recomputes the exported capability from the
        /// board and the sender's field rate, then tells listeners.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (_extendProperty != null)
                {
                    // 3D is synced only during an initialization pass. A Value3D of -1 counts as
                    // 3D on; when that differs from the sender's flag, UpDate3DParam receives -1
                    // for on or 0 for off.
                    if (_isIntialUI)
                    {

                        bool oldIs3D = _extendProperty.Value3D == -1 ? true : false;
                        if (oldIs3D != _senderProperty.Is3DEnable)
                        {
                            _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                        }
                    }
                }

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                    // Shift length is reset from the board's points per driver only when a
                    // listener is attached. Outside initialization the text change can then run
                    // textBox_moveStepLength_TextChanged, unless _isChange is set.
                    _extendProperty.ShiftLenth = _scanBdProperty.PointNumberPerDriver;
                    textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
                }
            }
        }

        /// <summary>
        /// Rebuilds and selects the refresh rate list using the same match-or-last rule as
        /// UpdateParamtersUI.
        /// </summary>
        private void UpdateMaxRefresh(ChipLS9928ExtendProperty lsData)
        {
            try
            {
                if (lsData == null)
                {
                    return;
                }

                int i = 0;
                comboBox_MaxRefresh.Items.Clear();
                foreach (int refreshValue in lsData.MaxRefreshRateList)
                {
                    comboBox_MaxRefresh.Items.Add(refreshValue.ToString());
                }

                foreach (int refreshStr in lsData.MaxRefreshRateList)
                {
                    string str = refreshStr.ToString();
                    if (str != lsData.MaxRefreshRate.ToString())
                    {
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }

                if (i == lsData.MaxRefreshRateList.Count)
                {
                    comboBox_MaxRefresh.SelectedIndex = i - 1;
                }
                else
                {
                    comboBox_MaxRefresh.SelectedIndex = i;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sets _isIntialUI around the reload so that the 3D sync runs and gamma defaults are not
        /// reapplied over the loaded values.
        /// </summary>
        public virtual void UpdateParameters()
        {
            _isIntialUI = true;
            InitalizaFromData();

            UpdateCapability();
            _isIntialUI = false;
        }

        /// <summary>
        /// While code is filling the UI, or before a working copy exists, this copies the derived
        /// timing into the board instead of treating the text as an edit. User values below 30 are
        /// ignored.
        /// </summary>
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Frame.Text == "")
            {
                return;
            }

            if (_isChange || _extendProperty == null)
            {
                if ((_extendProperty != null) && (_scanBdProperty != null) && (_senderProperty != null))
                {
                    GetDataToScanBP();
                }

                return;
            }

            int refreshValue = 0;
            if(!int.TryParse(textBox_Frame.Text,out refreshValue))
            {
                // Writing a default back raises TextChanged again, and that second pass applies
                // 60.
                textBox_Frame.Text = "60";
                return;
            }
            if (Convert.ToInt32(textBox_Frame.Text) < 30)
            {
                return;
            }
            _extendProperty.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
            _extendProperty.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));

            UpdateParamtersUI(_extendProperty);
            UpdataGamma();
        }

        /// <summary>
        /// Copies the values derived in the working copy into the board's timing fields, then
        /// refreshes the capability. The byte casts keep only the low eight bits, so 300 would
        /// become 44.
        /// </summary>
        private void GetDataToScanBP()
        {
            //刷新系数
            _scanBdProperty.RefNumPerVs = _extendProperty.Factor;
            //子场个数
            _scanBdProperty.SubFields = _extendProperty.SubFrameNum;
            //点频时钟
            _scanBdProperty.DclkUnitCycle = (byte)(_extendProperty.FrequenceDivsion);
            //子场位数
            byte bitsNum = (byte)_extendProperty.BitsNum;
            // All eight sub-field entries get the same bit count.
            _scanBdProperty.SubFieldPart = new byte[] { bitsNum, bitsNum, bitsNum, bitsNum, bitsNum, bitsNum, bitsNum, bitsNum };
            //每行保存多少个点
            _scanBdProperty.ShiftUnitNum = _extendProperty.ShiftLenth;

            UpdateCapability();
        }

        /// <summary>
        /// A non-numeric entry is replaced with 125, and setting that text applies it through a
        /// second TextChanged.
        /// </summary>
        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            if (textBox_sysClkAndPhase.Text == "")
            {
                return;
            }

            int systemClock = 0;
            if (!int.TryParse(textBox_sysClkAndPhase.Text, out systemClock))
            {
                textBox_sysClkAndPhase.Text = "125";
                return;
            }
            _extendProperty.SystemClock = Convert.ToInt32(textBox_sysClkAndPhase.Text);
            _extendProperty.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));

            UpdateParamtersUI(_extendProperty);
        }

        //移位时钟
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex assignments made in UpdateParamtersUI arrive here with _isChange set,
            // so they only push derived values to the board.
            if (_isChange || _extendProperty == null)
            {
                if ((_extendProperty != null) && (_scanBdProperty != null) && (_senderProperty != null))
                {
                    GetDataToScanBP();
                }
                return;
            }

            _extendProperty.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
            _extendProperty.UpdateShiftClock(Convert.ToDouble(comboBox_ShiftClock.SelectedItem));

            int defPhase = _extendProperty.GetDefaultClock();
            // Only defaults from 0 to 31 are taken here. Setting the value raises
            // numericUpDown_Conpensate_ValueChanged, which stores the phase and commits through
            // UpdataParam.
            if (defPhase >= 0 && defPhase <= 31)
            {
                numericUpDown_Conpensate.Value = defPhase;
            }

            // A new shift clock changes the gamma defaults, so they are recomputed and applied
            // before the row clock phase and the final commit.
            UpdateGammaParam();

            _extendProperty.LineClockPhase = _extendProperty.GetRowDefaultClock();

            UpdataParam();
        }

        //移位长度
        private void textBox_moveStepLength_TextChanged(object sender, EventArgs e)
        {
            // Also skipped during initialization, because UpdateCapability rewrites this text from
            // the board's points per driver.
            if (_isChange || _extendProperty == null || _isIntialUI)
            {
                return;
            }

            if (textBox_moveStepLength.Text == "")
            {
                return;
            }

            int stepLeng = 0;
            if (!int.TryParse(textBox_moveStepLength.Text, out stepLeng))
            {
                textBox_moveStepLength.Text = "64";
                return;
            }

            int shiftLength = Convert.ToInt32(textBox_moveStepLength.Text);
            // The length must be a positive multiple of 16: 48 is accepted, while 40 and 8 are
            // ignored without a message.
            if (shiftLength < 16 || shiftLength % 16 != 0)
            {
                return;
            }

            // The compensation is recomputed only when the length actually changes, and before the
            // new length is stored on the working copy below.
            if (_extendProperty.ShiftLenth != shiftLength)
            {
                //如果修改了移位长度，则需要将补偿重新计算
                double newCompensate = _extendProperty.GetDefaultConpensate();
                _extendProperty.CompensateValue = newCompensate;
                _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
            }

            _extendProperty.ShiftLenth = Convert.ToInt32(textBox_moveStepLength.Text);
            int errorCode = _extendProperty.UpdateShiftLength(Convert.ToInt32(textBox_moveStepLength.Text));
            // A nonzero code from UpdateShiftLength shows an information box and skips the
            // refresh, but ShiftLenth has already been stored in the working copy.
            if (errorCode != 0)
            {
                string tempStr = "移位时钟太小，请提高移位时钟！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                UpdataParam();
                UpdateParamtersUI(_extendProperty);
                UpdataGamma();
            }
        }

        //Gamma起辉值
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            // Applies a new gamma start value; non-numeric text is replaced with 2, which arrives
            // here again as a new TextChanged.
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            if (textBox_minGama.Text == "")
            {
                return;
            }

            int gamma = 0;
            if (!int.TryParse(textBox_minGama.Text, out gamma))
            {

                textBox_minGama.Text = "2";
                return;
            }

            _extendProperty.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _extendProperty.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));

            UpdataParam();
        }

        /// <summary>
        /// Shared commit step: it re-initializes the working copy, copies it onto the board, then
        /// refills every control with _isChange set.
        /// </summary>
        private void UpdataParam()
        {
            _extendProperty.Initailize(false);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
            UpdateParamtersUI(_extendProperty);
        }

        //Game移位步长
        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            _extendProperty.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _extendProperty.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));

            UpdataParam();
        }

        //最高刷新率
        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            // The selected item is the string added in UpdateParamtersUI and is converted back to
            // an integer rate.
            int refresh = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);

            _extendProperty.MaxRefreshRate = refresh;
            _extendProperty.UpdateMaxRefresh(refresh);

            UpdataParam();
            UpdataGamma();
        }

        // 时钟相位
        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            int phaseValue = Convert.ToInt32(numericUpDown_Conpensate.Value);
            _extendProperty.ClockPhase = phaseValue;
            _extendProperty.UpdateClockPhase(phaseValue);

            UpdataParam();
        }

        //时钟相位默认值
        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            // This button accepts defaults from 0 to 63, the full range of the phase control.
            // Assigning the value commits it through the phase ValueChanged handler.
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            int defPhase = _extendProperty.GetDefaultClock();
            if (defPhase >= 0 && defPhase <= 63)
            {
                numericUpDown_Conpensate.Value = defPhase;
            }
        }

        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            UpdataGamma();
        }

        /// <summary>
        /// Loads the default gamma start and step into their controls. Those assignments raise the
        /// text and step handlers, which apply the values and commit; during initialization nothing
        /// happens.
        /// </summary>
        private void UpdataGamma()
        {
            if (_isIntialUI) return;
            int startClock;
            int gammalenth;

            int ret = _extendProperty.GetGammaDefaultClock(out startClock, out gammalenth);
            textBox_minGama.Text = startClock.ToString();
            textBox_GammaStep.Value = gammalenth;
        }

        /// <summary>
        /// Unlike UpdataGamma this also runs during initialization, and it writes the defaults
        /// straight into the working copy instead of relying only on the control handlers.
        /// </summary>
        private void UpdateGammaParam()
        {
            int startClock;
            int gammalenth;

            int ret = _extendProperty.GetGammaDefaultClock(out startClock, out gammalenth);
            textBox_minGama.Text = startClock.ToString();
            textBox_GammaStep.Value = gammalenth;

            _extendProperty.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _extendProperty.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
            _extendProperty.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _extendProperty.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));
        }

        private void numericUpDown_OEHiLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int egLevel = (int)(numericUpDown_OEHiLevel.Value);

            _extendProperty.OEHiLevel = egLevel;
            _extendProperty.UpdateOEHiLevel(egLevel);
            // Initailize(true) runs before UpdataParam, which calls Initailize(false) again. The
            // labels and the ShadowThree minimum are then rebuilt from the new levels.
            _extendProperty.Initailize(true);
            UpdataParam();

            SetminPulseLimit(_extendProperty.OEHiLevel, _extendProperty.OELoLevel);
        }

        private void numericUpDown_OELoLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int eh_Level = (int)(numericUpDown_OELoLevel.Value);

            _extendProperty.OELoLevel = eh_Level;
            _extendProperty.UpdateOELoLevel(eh_Level);
            _extendProperty.Initailize(true);
            UpdataParam();

            SetminPulseLimit(_extendProperty.OEHiLevel, _extendProperty.OELoLevel);
        }

        /// <summary>
        /// Acts only when the drop-down closes and the chosen Data differs from the current index,
        /// so reopening without a change commits nothing.
        /// </summary>
        private void comboBox_FlashTotal_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDataSet newComboBoxDataSet = (ComboBoxDataSet)comboBox_FlashTotal.SelectedItem;
            if (newComboBoxDataSet != null)
            {
                int newValue = (int)newComboBoxDataSet.Data;

                if (newValue != _extendProperty.CurFlashIndex)
                {
                    _extendProperty.CurFlashIndex = newValue;
                    _extendProperty.SetCurFlashIndex(newValue);
                    UpdataParam();
                }
            }
        }

        private void checkBox_Is9929Simplied_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            // Passes the working copy's own IsSimplyfy flag to SetJianMode, then copies the result
            // onto the board.
            _extendProperty.SetJianMode(_extendProperty.IsSimplyfy);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        private void textBox_minPulse_TextChanged(object sender, System.EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            if (textBox_minPulse.Text == "")
            {
                return;
            }

            int pulseMin = 0;
            if (!int.TryParse(textBox_minPulse.Text, out pulseMin))
            {
                textBox_minPulse.Text = "5";
                return;
            }

            int pulseVal = Convert.ToInt32(textBox_minPulse.Text);
            // Values below OELoLevel are ignored, matching the lower bound shown in
            // label_minPulseL.
            if (pulseVal < _extendProperty.OELoLevel)
            {
                return;
            }
            _extendProperty.MinWidth = pulseVal;
            _extendProperty.UpdateMinPlus(pulseVal);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        private void checkBox_PulseModify_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the pulse editing panel; no parameter changes.
            panel_PulseModify.Visible = checkBox_PulseModify.Checked;
        }

        /// <summary>
        /// Rebuilds the range labels from the two OE levels. With 5 and 5 the minimum pulse label
        /// reads 5 to 63, both shadow labels show at least 20, and ShadowThree's minimum follows
        /// the decode-type rule.
        /// </summary>
        private void SetminPulseLimit(int valHight, int valLow)
        {
            label_minPulseL.Text = "(" + valLow.ToString() + "~63)";
            label_LineShadowLimit.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            label_shadowArange.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM16227TS)
            {
                numericUpDown_ShadowThree.Minimum = valHight + 2;
            }
            else
            {
                numericUpDown_ShadowThree.Minimum = valHight + valLow;
            }
            label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum.ToString() + ")";
        }

        private void comboBoxWithTooltip_DutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            // The duty value stored is the list index, not the displayed ratio.
            int dutyRatio = comboBoxWithTooltip_DutyCycle.SelectedIndex;
            _extendProperty.DutyRation = dutyRatio;
            _extendProperty.UpdateDutyRation(dutyRatio);

            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int rowShadow = (int)numericUpDown_LineShadow.Value;
            _extendProperty.RowShadow = rowShadow;
            _extendProperty.UpdateRowShadow(rowShadow);

            // Order matters: the row shadow is stored first, then the bank presets and the
            // compensation are derived from it, and the final copy commits all three.
            SetBankPreset(); // 给驱动芯片设置bank0与bank1的初始值

            GetDefaultConpensate(); // 重新计算行消影调整

            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        /// <summary>
        /// Recomputes the bank presets from the working copy and commits them; it shares the guards
        /// so that fills made by code do not trigger it.
        /// </summary>
        private void SetBankPreset()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            _extendProperty.UpdateBankPreset(null, 0);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        /// <summary>
        /// Stores the freshly computed default compensation and commits it.
        /// </summary>
        private void GetDefaultConpensate()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            double ret = _extendProperty.GetDefaultConpensate();
            _extendProperty.CompensateValue = ret;
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int ShadowThree = (int)numericUpDown_ShadowThree.Value;

            _extendProperty.ShadowThree = ShadowThree;
            _extendProperty.UpdateShadowThree(ShadowThree);

            SetBankPreset();
        }

        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int shadowZone = (int)numericUpDown_shadow.Value;

            _extendProperty.ShadowZone = shadowZone;
            _extendProperty.UpdateShadowZone(shadowZone);

            SetBankPreset();
        }

        private void numericUpDown_RowDownVoltagePointOne_ValueChanged(object sender, EventArgs e)
        {
            // Each voltage control commits all three voltage values together, so changing one also
            // writes the current state of the other two.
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
            // Like the voltage handlers, each clamp control commits all three clamp values.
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
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int rowDownVoltagePointOne = (int)numericUpDown_RowDownVoltagePointOne.Value;
            int rowDownVoltagePointTwo = (int)numericUpDown_RowDownVoltagePointTwo.Value;
            int rowDownVoltagePointThree = (int)numericUpDown_RowDownVoltagePointThree.Value;

            _extendProperty.RowDownVoltagePointOne = rowDownVoltagePointOne;
            _extendProperty.RowDownVoltagePointTwo = rowDownVoltagePointTwo;
            _extendProperty.RowDownVoltagePointThree = rowDownVoltagePointThree;

            _extendProperty.UpdateRowDownVoltagePoint(rowDownVoltagePointOne,
                rowDownVoltagePointTwo, rowDownVoltagePointThree);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        private void SetRowDownClamp()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int rowDownClampOne = (int)numericUpDown_RowDownClampOne.Value;
            int rowDownClampTwo = (int)numericUpDown_RowDownClampTwo.Value;
            int rowDownClampThree = (int)numericUpDown_RowDownClampThree.Value;

            _extendProperty.RowDownVoltageClampPointOne = rowDownClampOne;
            _extendProperty.RowDownVoltageClampPointTwo = rowDownClampTwo;
            _extendProperty.RowDownVoltageClampPointThree = rowDownClampThree;

            _extendProperty.UpdateRowDownVoltageClampPoint(rowDownClampOne,
                rowDownClampTwo, rowDownClampThree);

            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        /// <summary>
        /// Only the three listed decode types use three columns. For the others only the first
        /// column stays visible, and the limit labels move to the right edge of the last visible
        /// control.
        /// </summary>
        private void UpdateUIShowByDecodeType(DecodeType decodeType)
        {
            if (decodeType == DecodeType.DECODE_TYPE_SM16237MBI5024 ||
                decodeType == DecodeType.DECODE_TYPE_SM5266P ||
                decodeType == DecodeType.DECODE_TYPE_SM16208)
            {
                comboBox_RowEliminateModeTwo.Visible = true;
                comboBox_RowEliminateModeThree.Visible = true;
                numericUpDown_RowDownVoltagePointTwo.Visible = true;
                numericUpDown_RowDownVoltagePointThree.Visible = true;
                label_RowDownVoltagePointLimit.Location = new Point(numericUpDown_RowDownVoltagePointThree.Location.X +
                    numericUpDown_RowDownVoltagePointThree.Size.Width, label_RowDownVoltagePointLimit.Location.Y);
                numericUpDown_RowDownClampTwo.Visible = true;
                numericUpDown_RowDownClampThree.Visible = true;
                label_RowDownClampLimit.Location = new Point(numericUpDown_RowDownClampThree.Location.X +
                    numericUpDown_RowDownClampThree.Size.Width, label_RowDownClampLimit.Location.Y);
                return;
            }
            else
            {
                comboBox_RowEliminateModeTwo.Visible = false;
                comboBox_RowEliminateModeThree.Visible = false;
                numericUpDown_RowDownVoltagePointTwo.Visible = false;
                numericUpDown_RowDownVoltagePointThree.Visible = false;
                label_RowDownVoltagePointLimit.Location = new Point(numericUpDown_RowDownVoltagePointOne.Location.X +
                    numericUpDown_RowDownVoltagePointOne.Size.Width, label_RowDownVoltagePointLimit.Location.Y);
                numericUpDown_RowDownClampTwo.Visible = false;
                numericUpDown_RowDownClampThree.Visible = false;
                label_RowDownClampLimit.Location = new Point(numericUpDown_RowDownClampOne.Location.X +
                    numericUpDown_RowDownClampOne.Size.Width, label_RowDownClampLimit.Location.Y);
                return;
            }

        }

        /// <summary>
        /// The voltage range is 0..7 for the five listed decode types and 0..3 otherwise. A lower
        /// Maximum makes NumericUpDown clamp its current value; this runs inside UpdateParamtersUI,
        /// so the resulting ValueChanged is ignored.
        /// </summary>
        private void SetRowDownVoltagePointOneRange(DecodeType decodeType)
        {
            if (decodeType == DecodeType.DECODE_TYPE_WY108 ||
                decodeType == DecodeType.DECODE_TYPE_WY111 ||
                decodeType == DecodeType.DECODE_TYPE_WY113 ||
                decodeType == DecodeType.DECODE_TYPE_SM16237MBI5024 ||
                decodeType == DecodeType.DECODE_TYPE_SM5266P)
            {
                numericUpDown_RowDownVoltagePointOne.Maximum = 7;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 7;
                numericUpDown_RowDownVoltagePointThree.Maximum = 7;
                label_RowDownVoltagePointLimit.Text = "(0~7)";
                return;
            }
            else
            {
                numericUpDown_RowDownVoltagePointOne.Maximum = 3;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 3;
                numericUpDown_RowDownVoltagePointThree.Maximum = 3;
                label_RowDownVoltagePointLimit.Text = "(0~3)";
                return;
            }
        }

        /// <summary>
        /// Reads all three mode combos by index and commits them together; a hidden combo still
        /// contributes its index.
        /// </summary>
        private void SetRowEliminateMode()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int rowEliminateModeOne = comboBox_RowEliminateModeOne.SelectedIndex;
            int rowEliminateModeTwo = comboBox_RowEliminateModeTwo.SelectedIndex;
            int rowEliminateModeThree = comboBox_RowEliminateModeThree.SelectedIndex;

            _extendProperty.RowEliminateModeOne = rowEliminateModeOne;
            _extendProperty.RowEliminateModeTwo = rowEliminateModeTwo;
            _extendProperty.RowEliminateModeThree = rowEliminateModeThree;

            _extendProperty.UpdateRowEliminateMode(rowEliminateModeOne,
                rowEliminateModeTwo, rowEliminateModeThree);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9928ExtendProperty);
        }

        private void comboBox_RowEliminateModeOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode is committed before the bank presets are recomputed from it.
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

        #region Designer Code
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary> 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base class disposes the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.crystalButton_Default = new Nova.Control.CrystalButton();
            this.label_ClockPhase1 = new System.Windows.Forms.Label();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_Phase = new System.Windows.Forms.Label();
            this.comboBox_MaxRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.label_contrast = new System.Windows.Forms.Label();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.textBox_moveStepLength = new System.Windows.Forms.TextBox();
            this.label_moveStepLength = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_BrightEfficiency = new System.Windows.Forms.TextBox();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_MaxRefresh = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.textBox_sysClkAndPhase = new System.Windows.Forms.TextBox();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.numericUpDown_OELoLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevel = new System.Windows.Forms.Label();
            this.numericUpDown_OEHiLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevelLimit = new System.Windows.Forms.Label();
            this.label_FlashTotal = new System.Windows.Forms.Label();
            this.comboBox_FlashTotal = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_MinPlus = new System.Windows.Forms.Label();
            this.textBox_minPulse = new System.Windows.Forms.TextBox();
            this.label_minPulseL = new System.Windows.Forms.Label();
            this.panel_PulseModify = new System.Windows.Forms.Panel();
            this.checkBox_PulseModify = new System.Windows.Forms.CheckBox();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBoxWithTooltip_DutyCycle = new Nova.Control.ComboBoxWithTooltip();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Duty = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.numericUpDown_LineShadow = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadowLimit = new System.Windows.Forms.Label();
            this.label_LineShadowTime = new System.Windows.Forms.Label();
            this.label_ShadowThreeArange = new System.Windows.Forms.Label();
            this.numericUpDown_shadow = new System.Windows.Forms.NumericUpDown();
            this.label_shadowArange = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_lineCP = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowThree = new System.Windows.Forms.NumericUpDown();
            this.groupBox_LSParameter = new System.Windows.Forms.GroupBox();
            this.label_RowEliminateMode = new System.Windows.Forms.Label();
            this.label_RowDownVoltagePointLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RowDownVoltagePointThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownVoltagePointTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownVoltagePointOne = new System.Windows.Forms.NumericUpDown();
            this.label_RowEliminateVoltage = new System.Windows.Forms.Label();
            this.label_RowDownClampLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RowDownClampThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownClampTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownClampOne = new System.Windows.Forms.NumericUpDown();
            this.label_RowEliminationClamp = new System.Windows.Forms.Label();
            this.comboBox_RowEliminateModeThree = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RowEliminateModeTwo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RowEliminateModeOne = new Nova.Control.ComboBoxWithTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel_PulseModify.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).BeginInit();
            this.groupBox_LSParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).BeginInit();
            this.SuspendLayout();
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
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(197, 36);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 312;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultGamma.Click += new System.EventHandler(this.crystalButton_DefaultGamma_Click);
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
            this.crystalButton_Default.Location = new System.Drawing.Point(252, 44);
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
            this.label_ClockPhase1.Location = new System.Drawing.Point(201, 45);
            this.label_ClockPhase1.Name = "label_ClockPhase1";
            this.label_ClockPhase1.Size = new System.Drawing.Size(42, 20);
            this.label_ClockPhase1.TabIndex = 309;
            this.label_ClockPhase1.Text = "(0~63)";
            this.label_ClockPhase1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(129, 44);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_Conpensate.TabIndex = 308;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(13, 44);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(85, 20);
            this.label_Phase.TabIndex = 307;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRefresh.FormattingEnabled = true;
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(460, 44);
            this.comboBox_MaxRefresh.MaxDropDownItems = 60;
            this.comboBox_MaxRefresh.Name = "comboBox_MaxRefresh";
            this.comboBox_MaxRefresh.Size = new System.Drawing.Size(72, 20);
            this.comboBox_MaxRefresh.TabIndex = 306;
            this.comboBox_MaxRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_MaxRefresh_SelectedIndexChanged);
            // 
            // label_contrast
            // 
            this.label_contrast.AutoEllipsis = true;
            this.label_contrast.Location = new System.Drawing.Point(6, 112);
            this.label_contrast.Name = "label_contrast";
            this.label_contrast.Size = new System.Drawing.Size(71, 20);
            this.label_contrast.TabIndex = 297;
            this.label_contrast.Text = "对比度:";
            // 
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(96, 111);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(96, 21);
            this.textBox_contrast.TabIndex = 296;
            // 
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(96, 85);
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
            this.textBox_GammaStep.ValueChanged += new System.EventHandler(this.textBox_GammaStep_ValueChanged);
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoSize = true;
            this.label_GammaStep.Location = new System.Drawing.Point(6, 89);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(71, 12);
            this.label_GammaStep.TabIndex = 294;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(6, 62);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(83, 20);
            this.label_MaxGama.TabIndex = 293;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(96, 59);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_MaxGama.TabIndex = 292;
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(6, 35);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 291;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(96, 34);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_minGama.TabIndex = 289;
            this.textBox_minGama.TextChanged += new System.EventHandler(this.textBox_minGama_TextChanged);
            // 
            // textBox_moveStepLength
            // 
            this.textBox_moveStepLength.Location = new System.Drawing.Point(462, 72);
            this.textBox_moveStepLength.Name = "textBox_moveStepLength";
            this.textBox_moveStepLength.Size = new System.Drawing.Size(70, 21);
            this.textBox_moveStepLength.TabIndex = 286;
            this.textBox_moveStepLength.Visible = false;
            this.textBox_moveStepLength.WordWrap = false;
            this.textBox_moveStepLength.TextChanged += new System.EventHandler(this.textBox_moveStepLength_TextChanged);
            // 
            // label_moveStepLength
            // 
            this.label_moveStepLength.AutoEllipsis = true;
            this.label_moveStepLength.Location = new System.Drawing.Point(356, 75);
            this.label_moveStepLength.Name = "label_moveStepLength";
            this.label_moveStepLength.Size = new System.Drawing.Size(85, 20);
            this.label_moveStepLength.TabIndex = 285;
            this.label_moveStepLength.Text = "移位长度:";
            this.label_moveStepLength.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Location = new System.Drawing.Point(205, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 18);
            this.label11.TabIndex = 284;
            this.label11.Text = "%";
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Enabled = false;
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(129, 72);
            this.textBox_BrightEfficiency.Name = "textBox_BrightEfficiency";
            this.textBox_BrightEfficiency.Size = new System.Drawing.Size(68, 21);
            this.textBox_BrightEfficiency.TabIndex = 283;
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(14, 72);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(100, 20);
            this.label_BrightEfficiency36.TabIndex = 282;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            this.label_BrightEfficiency36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(537, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 20);
            this.label1.TabIndex = 280;
            this.label1.Text = "Hz";
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.AutoEllipsis = true;
            this.label_MaxRefresh.Location = new System.Drawing.Point(356, 43);
            this.label_MaxRefresh.Name = "label_MaxRefresh";
            this.label_MaxRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_MaxRefresh.TabIndex = 276;
            this.label_MaxRefresh.Text = "最高刷新率:";
            this.label_MaxRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(206, 21);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 15);
            this.label_MHZ36.TabIndex = 275;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(129, 18);
            this.comboBox_ShiftClock.MaxDropDownItems = 60;
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ShiftClock.TabIndex = 273;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(13, 17);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(100, 20);
            this.label_ShiftClock.TabIndex = 274;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.Location = new System.Drawing.Point(198, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 20);
            this.label16.TabIndex = 272;
            this.label16.Text = "MHz";
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.Location = new System.Drawing.Point(198, -22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 20);
            this.label15.TabIndex = 271;
            this.label15.Text = "Hz";
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(96, -22);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(96, 21);
            this.textBox_Frame.TabIndex = 270;
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(6, -20);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(48, 20);
            this.label_Frame.TabIndex = 269;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_sysClkAndPhase
            // 
            this.textBox_sysClkAndPhase.Location = new System.Drawing.Point(96, 5);
            this.textBox_sysClkAndPhase.Name = "textBox_sysClkAndPhase";
            this.textBox_sysClkAndPhase.Size = new System.Drawing.Size(96, 21);
            this.textBox_sysClkAndPhase.TabIndex = 268;
            this.textBox_sysClkAndPhase.TextChanged += new System.EventHandler(this.textBox_sysClkAndPhase_TextChanged);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(6, 5);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(65, 20);
            this.label_sysClkAndPhase.TabIndex = 267;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OELoLevel
            // 
            this.numericUpDown_OELoLevel.Location = new System.Drawing.Point(162, 38);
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
            this.label_OEHiLevel.Location = new System.Drawing.Point(2, 39);
            this.label_OEHiLevel.Name = "label_OEHiLevel";
            this.label_OEHiLevel.Size = new System.Drawing.Size(80, 20);
            this.label_OEHiLevel.TabIndex = 320;
            this.label_OEHiLevel.Text = "通讯脉宽高：";
            this.label_OEHiLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OEHiLevel
            // 
            this.numericUpDown_OEHiLevel.Location = new System.Drawing.Point(108, 38);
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
            this.label_OEHiLevelLimit.Location = new System.Drawing.Point(204, 38);
            this.label_OEHiLevelLimit.Name = "label_OEHiLevelLimit";
            this.label_OEHiLevelLimit.Size = new System.Drawing.Size(49, 20);
            this.label_OEHiLevelLimit.TabIndex = 322;
            this.label_OEHiLevelLimit.Text = "(3~15)";
            this.label_OEHiLevelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FlashTotal
            // 
            this.label_FlashTotal.AutoEllipsis = true;
            this.label_FlashTotal.Location = new System.Drawing.Point(349, 18);
            this.label_FlashTotal.Name = "label_FlashTotal";
            this.label_FlashTotal.Size = new System.Drawing.Size(84, 18);
            this.label_FlashTotal.TabIndex = 327;
            this.label_FlashTotal.Text = "抗干扰:";
            this.label_FlashTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_FlashTotal.Location = new System.Drawing.Point(457, 18);
            this.comboBox_FlashTotal.Name = "comboBox_FlashTotal";
            this.comboBox_FlashTotal.Size = new System.Drawing.Size(72, 20);
            this.comboBox_FlashTotal.TabIndex = 328;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Frame);
            this.groupBox1.Controls.Add(this.label_Frame);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textBox_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label_minGama);
            this.groupBox1.Controls.Add(this.textBox_minGama);
            this.groupBox1.Controls.Add(this.textBox_MaxGama);
            this.groupBox1.Controls.Add(this.label_MaxGama);
            this.groupBox1.Controls.Add(this.label_GammaStep);
            this.groupBox1.Controls.Add(this.textBox_GammaStep);
            this.groupBox1.Controls.Add(this.textBox_contrast);
            this.groupBox1.Controls.Add(this.label_contrast);
            this.groupBox1.Controls.Add(this.crystalButton_DefaultGamma);
            this.groupBox1.Location = new System.Drawing.Point(14, 337);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(295, 11);
            this.groupBox1.TabIndex = 329;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // label_MinPlus
            // 
            this.label_MinPlus.AutoEllipsis = true;
            this.label_MinPlus.Location = new System.Drawing.Point(2, 5);
            this.label_MinPlus.Name = "label_MinPlus";
            this.label_MinPlus.Size = new System.Drawing.Size(78, 22);
            this.label_MinPlus.TabIndex = 330;
            this.label_MinPlus.Text = "最小脉宽";
            this.label_MinPlus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_minPulse
            // 
            this.textBox_minPulse.Location = new System.Drawing.Point(107, 6);
            this.textBox_minPulse.Name = "textBox_minPulse";
            this.textBox_minPulse.Size = new System.Drawing.Size(81, 21);
            this.textBox_minPulse.TabIndex = 331;
            this.textBox_minPulse.TextChanged += new System.EventHandler(this.textBox_minPulse_TextChanged);
            // 
            // label_minPulseL
            // 
            this.label_minPulseL.AutoEllipsis = true;
            this.label_minPulseL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_minPulseL.Location = new System.Drawing.Point(202, 5);
            this.label_minPulseL.Name = "label_minPulseL";
            this.label_minPulseL.Size = new System.Drawing.Size(55, 21);
            this.label_minPulseL.TabIndex = 332;
            this.label_minPulseL.Text = "(5~15)";
            this.label_minPulseL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_PulseModify
            // 
            this.panel_PulseModify.Controls.Add(this.label_MinPlus);
            this.panel_PulseModify.Controls.Add(this.label_OEHiLevelLimit);
            this.panel_PulseModify.Controls.Add(this.textBox_minPulse);
            this.panel_PulseModify.Controls.Add(this.numericUpDown_OEHiLevel);
            this.panel_PulseModify.Controls.Add(this.label_minPulseL);
            this.panel_PulseModify.Controls.Add(this.label_OEHiLevel);
            this.panel_PulseModify.Controls.Add(this.numericUpDown_OELoLevel);
            this.panel_PulseModify.Location = new System.Drawing.Point(351, 68);
            this.panel_PulseModify.Name = "panel_PulseModify";
            this.panel_PulseModify.Size = new System.Drawing.Size(258, 65);
            this.panel_PulseModify.TabIndex = 333;
            this.panel_PulseModify.Visible = false;
            // 
            // checkBox_PulseModify
            // 
            this.checkBox_PulseModify.Location = new System.Drawing.Point(351, 45);
            this.checkBox_PulseModify.Name = "checkBox_PulseModify";
            this.checkBox_PulseModify.Size = new System.Drawing.Size(104, 19);
            this.checkBox_PulseModify.TabIndex = 334;
            this.checkBox_PulseModify.Text = "脉宽修改";
            this.checkBox_PulseModify.UseVisualStyleBackColor = true;
            this.checkBox_PulseModify.CheckedChanged += new System.EventHandler(this.checkBox_PulseModify_CheckedChanged);
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_DutyCycle);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Occupy);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Duty);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MHZ36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label1);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_Conpensate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Phase);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_moveStepLength);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_moveStepLength);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ClockPhase1);
            this.groupBox_PerformanceParameter.Controls.Add(this.crystalButton_Default);
            this.groupBox_PerformanceParameter.Controls.Add(this.label11);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_BrightEfficiency);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency36);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(8, 4);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(623, 100);
            this.groupBox_PerformanceParameter.TabIndex = 335;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBoxWithTooltip_DutyCycle
            // 
            this.comboBoxWithTooltip_DutyCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_DutyCycle.FormattingEnabled = true;
            this.comboBoxWithTooltip_DutyCycle.Items.AddRange(new object[] {
            "增强",
            "关闭",
            "默认",
            "减弱"});
            this.comboBoxWithTooltip_DutyCycle.Location = new System.Drawing.Point(460, 13);
            this.comboBoxWithTooltip_DutyCycle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_DutyCycle.Name = "comboBoxWithTooltip_DutyCycle";
            this.comboBoxWithTooltip_DutyCycle.Size = new System.Drawing.Size(72, 20);
            this.comboBoxWithTooltip_DutyCycle.TabIndex = 312;
            this.comboBoxWithTooltip_DutyCycle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_DutyCycle_SelectedIndexChanged);
            // 
            // label_Occupy
            // 
            this.label_Occupy.Location = new System.Drawing.Point(355, 14);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(77, 23);
            this.label_Occupy.TabIndex = 311;
            this.label_Occupy.Text = "DCLK占空比";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Duty
            // 
            this.label_Duty.AutoEllipsis = true;
            this.label_Duty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Duty.Location = new System.Drawing.Point(538, 12);
            this.label_Duty.Name = "label_Duty";
            this.label_Duty.Size = new System.Drawing.Size(20, 20);
            this.label_Duty.TabIndex = 313;
            this.label_Duty.Text = "%";
            this.label_Duty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.label_ShadowThreeArange);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_shadow);
            this.groupBox_RowDecoding.Controls.Add(this.label_shadowArange);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_ShadowThree);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_LineShadow);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineShadowLimit);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineShadowTime);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(11, 106);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(620, 75);
            this.groupBox_RowDecoding.TabIndex = 336;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // numericUpDown_LineShadow
            // 
            this.numericUpDown_LineShadow.Location = new System.Drawing.Point(126, 19);
            this.numericUpDown_LineShadow.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_LineShadow.Name = "numericUpDown_LineShadow";
            this.numericUpDown_LineShadow.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LineShadow.TabIndex = 134;
            this.numericUpDown_LineShadow.ValueChanged += new System.EventHandler(this.numericUpDown_LineShadow_ValueChanged);
            // 
            // label_LineShadowLimit
            // 
            this.label_LineShadowLimit.AutoEllipsis = true;
            this.label_LineShadowLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineShadowLimit.Location = new System.Drawing.Point(200, 17);
            this.label_LineShadowLimit.Name = "label_LineShadowLimit";
            this.label_LineShadowLimit.Size = new System.Drawing.Size(54, 20);
            this.label_LineShadowLimit.TabIndex = 135;
            this.label_LineShadowLimit.Text = "(>=7)";
            this.label_LineShadowLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineShadowTime
            // 
            this.label_LineShadowTime.AutoEllipsis = true;
            this.label_LineShadowTime.Location = new System.Drawing.Point(12, 17);
            this.label_LineShadowTime.Name = "label_LineShadowTime";
            this.label_LineShadowTime.Size = new System.Drawing.Size(80, 20);
            this.label_LineShadowTime.TabIndex = 133;
            this.label_LineShadowTime.Text = "行消影时间";
            this.label_LineShadowTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowThreeArange
            // 
            this.label_ShadowThreeArange.AutoEllipsis = true;
            this.label_ShadowThreeArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShadowThreeArange.Location = new System.Drawing.Point(535, 14);
            this.label_ShadowThreeArange.Name = "label_ShadowThreeArange";
            this.label_ShadowThreeArange.Size = new System.Drawing.Size(65, 20);
            this.label_ShadowThreeArange.TabIndex = 338;
            this.label_ShadowThreeArange.Text = "(>=7)";
            this.label_ShadowThreeArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_shadow
            // 
            this.numericUpDown_shadow.Location = new System.Drawing.Point(126, 46);
            this.numericUpDown_shadow.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_shadow.Name = "numericUpDown_shadow";
            this.numericUpDown_shadow.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_shadow.TabIndex = 336;
            this.numericUpDown_shadow.ValueChanged += new System.EventHandler(this.numericUpDown_shadow_ValueChanged);
            // 
            // label_shadowArange
            // 
            this.label_shadowArange.AutoEllipsis = true;
            this.label_shadowArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_shadowArange.Location = new System.Drawing.Point(202, 47);
            this.label_shadowArange.Name = "label_shadowArange";
            this.label_shadowArange.Size = new System.Drawing.Size(66, 20);
            this.label_shadowArange.TabIndex = 337;
            this.label_shadowArange.Text = "(>=7)";
            this.label_shadowArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(8, 46);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(114, 20);
            this.label_ctrlEndPoint.TabIndex = 335;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP
            // 
            this.label_lineCP.AutoEllipsis = true;
            this.label_lineCP.Location = new System.Drawing.Point(353, 17);
            this.label_lineCP.Name = "label_lineCP";
            this.label_lineCP.Size = new System.Drawing.Size(83, 20);
            this.label_lineCP.TabIndex = 333;
            this.label_lineCP.Text = "换行时刻";
            this.label_lineCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowThree
            // 
            this.numericUpDown_ShadowThree.Location = new System.Drawing.Point(457, 16);
            this.numericUpDown_ShadowThree.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ShadowThree.Name = "numericUpDown_ShadowThree";
            this.numericUpDown_ShadowThree.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_ShadowThree.TabIndex = 334;
            this.numericUpDown_ShadowThree.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowThree_ValueChanged);
            // 
            // groupBox_LSParameter
            // 
            this.groupBox_LSParameter.Controls.Add(this.comboBox_RowEliminateModeThree);
            this.groupBox_LSParameter.Controls.Add(this.comboBox_RowEliminateModeTwo);
            this.groupBox_LSParameter.Controls.Add(this.comboBox_RowEliminateModeOne);
            this.groupBox_LSParameter.Controls.Add(this.label_RowDownClampLimit);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownClampThree);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownClampTwo);
            this.groupBox_LSParameter.Controls.Add(this.checkBox_PulseModify);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownClampOne);
            this.groupBox_LSParameter.Controls.Add(this.label_RowEliminationClamp);
            this.groupBox_LSParameter.Controls.Add(this.label_RowDownVoltagePointLimit);
            this.groupBox_LSParameter.Controls.Add(this.comboBox_FlashTotal);
            this.groupBox_LSParameter.Controls.Add(this.label_FlashTotal);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownVoltagePointThree);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownVoltagePointTwo);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownVoltagePointOne);
            this.groupBox_LSParameter.Controls.Add(this.label_RowEliminateVoltage);
            this.groupBox_LSParameter.Controls.Add(this.label_RowEliminateMode);
            this.groupBox_LSParameter.Controls.Add(this.panel_PulseModify);
            this.groupBox_LSParameter.Location = new System.Drawing.Point(11, 185);
            this.groupBox_LSParameter.Name = "groupBox_LSParameter";
            this.groupBox_LSParameter.Size = new System.Drawing.Size(620, 140);
            this.groupBox_LSParameter.TabIndex = 337;
            this.groupBox_LSParameter.TabStop = false;
            this.groupBox_LSParameter.Text = "视芯参数";
            // 
            // label_RowEliminateMode
            // 
            this.label_RowEliminateMode.AutoEllipsis = true;
            this.label_RowEliminateMode.Location = new System.Drawing.Point(12, 18);
            this.label_RowEliminateMode.Name = "label_RowEliminateMode";
            this.label_RowEliminateMode.Size = new System.Drawing.Size(83, 20);
            this.label_RowEliminateMode.TabIndex = 264;
            this.label_RowEliminateMode.Text = "行消影模式";
            this.label_RowEliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowDownVoltagePointLimit
            // 
            this.label_RowDownVoltagePointLimit.AutoEllipsis = true;
            this.label_RowDownVoltagePointLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(292, 41);
            this.label_RowDownVoltagePointLimit.Name = "label_RowDownVoltagePointLimit";
            this.label_RowDownVoltagePointLimit.Size = new System.Drawing.Size(35, 20);
            this.label_RowDownVoltagePointLimit.TabIndex = 273;
            this.label_RowDownVoltagePointLimit.Text = "(0~7)";
            this.label_RowDownVoltagePointLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RowDownVoltagePointThree
            // 
            this.numericUpDown_RowDownVoltagePointThree.Location = new System.Drawing.Point(242, 41);
            this.numericUpDown_RowDownVoltagePointThree.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownVoltagePointThree.Name = "numericUpDown_RowDownVoltagePointThree";
            this.numericUpDown_RowDownVoltagePointThree.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_RowDownVoltagePointThree.TabIndex = 272;
            this.numericUpDown_RowDownVoltagePointThree.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointThree_ValueChanged);
            // 
            // numericUpDown_RowDownVoltagePointTwo
            // 
            this.numericUpDown_RowDownVoltagePointTwo.Location = new System.Drawing.Point(182, 41);
            this.numericUpDown_RowDownVoltagePointTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownVoltagePointTwo.Name = "numericUpDown_RowDownVoltagePointTwo";
            this.numericUpDown_RowDownVoltagePointTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownVoltagePointTwo.TabIndex = 271;
            this.numericUpDown_RowDownVoltagePointTwo.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointTwo_ValueChanged);
            // 
            // numericUpDown_RowDownVoltagePointOne
            // 
            this.numericUpDown_RowDownVoltagePointOne.Location = new System.Drawing.Point(122, 41);
            this.numericUpDown_RowDownVoltagePointOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownVoltagePointOne.Name = "numericUpDown_RowDownVoltagePointOne";
            this.numericUpDown_RowDownVoltagePointOne.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_RowDownVoltagePointOne.TabIndex = 270;
            this.numericUpDown_RowDownVoltagePointOne.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointOne_ValueChanged);
            // 
            // label_RowEliminateVoltage
            // 
            this.label_RowEliminateVoltage.AutoEllipsis = true;
            this.label_RowEliminateVoltage.Location = new System.Drawing.Point(10, 44);
            this.label_RowEliminateVoltage.Name = "label_RowEliminateVoltage";
            this.label_RowEliminateVoltage.Size = new System.Drawing.Size(83, 20);
            this.label_RowEliminateVoltage.TabIndex = 269;
            this.label_RowEliminateVoltage.Text = "行消影电位";
            this.label_RowEliminateVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowDownClampLimit
            // 
            this.label_RowDownClampLimit.AutoEllipsis = true;
            this.label_RowDownClampLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownClampLimit.Location = new System.Drawing.Point(292, 71);
            this.label_RowDownClampLimit.Name = "label_RowDownClampLimit";
            this.label_RowDownClampLimit.Size = new System.Drawing.Size(36, 20);
            this.label_RowDownClampLimit.TabIndex = 278;
            this.label_RowDownClampLimit.Text = "(0~7)";
            this.label_RowDownClampLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownClampLimit.Click += new System.EventHandler(this.label_RowDownClampLimit_Click);
            // 
            // numericUpDown_RowDownClampThree
            // 
            this.numericUpDown_RowDownClampThree.Location = new System.Drawing.Point(243, 68);
            this.numericUpDown_RowDownClampThree.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownClampThree.Name = "numericUpDown_RowDownClampThree";
            this.numericUpDown_RowDownClampThree.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_RowDownClampThree.TabIndex = 277;
            this.numericUpDown_RowDownClampThree.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampThree_ValueChanged);
            // 
            // numericUpDown_RowDownClampTwo
            // 
            this.numericUpDown_RowDownClampTwo.Location = new System.Drawing.Point(183, 69);
            this.numericUpDown_RowDownClampTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownClampTwo.Name = "numericUpDown_RowDownClampTwo";
            this.numericUpDown_RowDownClampTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownClampTwo.TabIndex = 276;
            this.numericUpDown_RowDownClampTwo.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampTwo_ValueChanged);
            // 
            // numericUpDown_RowDownClampOne
            // 
            this.numericUpDown_RowDownClampOne.Location = new System.Drawing.Point(123, 70);
            this.numericUpDown_RowDownClampOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownClampOne.Name = "numericUpDown_RowDownClampOne";
            this.numericUpDown_RowDownClampOne.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownClampOne.TabIndex = 275;
            this.numericUpDown_RowDownClampOne.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampOne_ValueChanged);
            // 
            // label_RowEliminationClamp
            // 
            this.label_RowEliminationClamp.AutoEllipsis = true;
            this.label_RowEliminationClamp.Location = new System.Drawing.Point(9, 73);
            this.label_RowEliminationClamp.Name = "label_RowEliminationClamp";
            this.label_RowEliminationClamp.Size = new System.Drawing.Size(87, 20);
            this.label_RowEliminationClamp.TabIndex = 274;
            this.label_RowEliminationClamp.Text = "行消影钳位";
            this.label_RowEliminationClamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RowEliminateModeThree
            // 
            this.comboBox_RowEliminateModeThree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeThree.FormattingEnabled = true;
            this.comboBox_RowEliminateModeThree.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeThree.Location = new System.Drawing.Point(239, 14);
            this.comboBox_RowEliminateModeThree.Name = "comboBox_RowEliminateModeThree";
            this.comboBox_RowEliminateModeThree.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeThree.TabIndex = 337;
            this.comboBox_RowEliminateModeThree.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeThree_SelectedIndexChanged);
            // 
            // comboBox_RowEliminateModeTwo
            // 
            this.comboBox_RowEliminateModeTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeTwo.FormattingEnabled = true;
            this.comboBox_RowEliminateModeTwo.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeTwo.Location = new System.Drawing.Point(182, 14);
            this.comboBox_RowEliminateModeTwo.Name = "comboBox_RowEliminateModeTwo";
            this.comboBox_RowEliminateModeTwo.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeTwo.TabIndex = 336;
            this.comboBox_RowEliminateModeTwo.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeTwo_SelectedIndexChanged);
            // 
            // comboBox_RowEliminateModeOne
            // 
            this.comboBox_RowEliminateModeOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeOne.FormattingEnabled = true;
            this.comboBox_RowEliminateModeOne.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeOne.Location = new System.Drawing.Point(121, 13);
            this.comboBox_RowEliminateModeOne.Name = "comboBox_RowEliminateModeOne";
            this.comboBox_RowEliminateModeOne.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeOne.TabIndex = 335;
            this.comboBox_RowEliminateModeOne.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeOne_SelectedIndexChanged);
            // 
            // UC_Capability_ChipLS9928
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_LSParameter);
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_Capability_DriverChip9929";
            this.Size = new System.Drawing.Size(644, 355);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip9929_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_PulseModify.ResumeLayout(false);
            this.panel_PulseModify.PerformLayout();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).EndInit();
            this.groupBox_LSParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Its TextChanged handler is not wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.TextBox textBox_sysClkAndPhase;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHZ36;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_MaxRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_BrightEfficiency;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_moveStepLength;
        /// <summary>
        /// Hidden by the designer, but still written by UpdateCapability and UpdateParamtersUI, so
        /// its handler can run.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_moveStepLength;
        private System.Windows.Forms.Label label_minGama;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        /// <summary>
        /// A NumericUpDown despite its prefix; its ValueChanged sets the gamma step.
        /// </summary>
        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_contrast;
        private System.Windows.Forms.TextBox textBox_contrast;
        private Nova.Control.ComboBoxWithTooltip comboBox_MaxRefresh;
        private Nova.Control.CrystalButton crystalButton_Default;
        private System.Windows.Forms.Label label_ClockPhase1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        private System.Windows.Forms.Label label_Phase;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.NumericUpDown numericUpDown_OELoLevel;
        private System.Windows.Forms.Label label_OEHiLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_OEHiLevel;
        private System.Windows.Forms.Label label_OEHiLevelLimit;
        private System.Windows.Forms.Label label_FlashTotal;
        /// <summary>
        /// A plain ComboBox whose designer items are replaced by the list bound in
        /// UpdateParamtersUI; edits are taken on DropDownClosed.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_FlashTotal;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_MinPlus;
        private System.Windows.Forms.TextBox textBox_minPulse;
        private System.Windows.Forms.Label label_minPulseL;
        /// <summary>
        /// Shown only while checkBox_PulseModify is checked.
        /// </summary>
        private System.Windows.Forms.Panel panel_PulseModify;
        private System.Windows.Forms.CheckBox checkBox_PulseModify;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_DutyCycle;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Duty;
        private System.Windows.Forms.GroupBox groupBox_RowDecoding;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadow;
        private System.Windows.Forms.Label label_LineShadowLimit;
        private System.Windows.Forms.Label label_LineShadowTime;
        private System.Windows.Forms.Label label_ShadowThreeArange;
        private System.Windows.Forms.NumericUpDown numericUpDown_shadow;
        private System.Windows.Forms.Label label_shadowArange;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_lineCP;
        /// <summary>
        /// Its Minimum is reset from the OE levels and the decode type each time the UI is refilled
        /// or the levels change.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowThree;
        private System.Windows.Forms.GroupBox groupBox_LSParameter;
        private System.Windows.Forms.Label label_RowEliminateMode;
        private System.Windows.Forms.Label label_RowDownVoltagePointLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointOne;
        private System.Windows.Forms.Label label_RowEliminateVoltage;
        /// <summary>
        /// Moved next to the last visible clamp control by UpdateUIShowByDecodeType.
        /// </summary>
        private System.Windows.Forms.Label label_RowDownClampLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampOne;
        private System.Windows.Forms.Label label_RowEliminationClamp;
        private Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeThree;
        private Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeTwo;
        private Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeOne;

        #endregion
    }


}
