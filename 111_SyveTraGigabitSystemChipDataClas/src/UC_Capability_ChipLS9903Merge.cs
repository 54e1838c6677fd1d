/*
 * Edits the LS9903 chip parameters of a scan board in a WinForms user control: DCLK frequency,
 * clock phase, duty cycle and maximum refresh rate, with brightness efficiency shown read-only.
 * Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which clones the board's chip
 * property into _extendProperty, fills the controls from it, then pushes the data into the
 * capability set and raises CapValueChanged. User edits in the controls go into that working
 * clone; some handlers copy it back into ScanBdProperty.ChipPropey at once. The _isChange flag
 * keeps handlers from writing back while the code fills controls itself. SaveParameter copies the
 * clone back, fills the RGB gamma tables and writes a gamma file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipLS9903 : UC_Capability_Base, ICapabilityUserControl
    {

        /// <summary>
        /// Hides the base event. Raised by UpdateCapability, only once both scan board and sender
        /// properties are set, and by the Load handler.
        /// </summary>
        public new event System.EventHandler CapValueChanged = null;

        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// True while UpdateParamtersUI fills the controls. Most handlers return early while it is
        /// set; the shift clock handler instead pushes derived values through GetDataToScanBP.
        /// </summary>
        private bool _isChange = false;
        /// <summary>
        /// True during UpdateParameters and the Load handler. UpdateCapability re-syncs field
        /// frequency and 3D state only while it is set.
        /// </summary>
        private bool _isIntialUI = false;

        /// <summary>
        /// Created in the constructor, so ScanBdCapability can be read before any property is
        /// assigned.
        /// </summary>
        private ChipLS9903Info _chipInfo = null;//芯片数据类
        /// <summary>
        /// Working clone of ScanBdProperty.ChipPropey. Edits land here first and reach the board
        /// only through CopyTo.
        /// </summary>
        private ChipLS9903ExtendProperty _extendProperty = null;

        /// <summary>
        /// Separators in the gamma file: '*' ends the gamma value, '#' ends each range field, ','
        /// separates table entries.
        /// </summary>
        static char GAMMADIVIDE = '*';
        static char GAMMARANGEDIVIDE = '#';
        static char GAMMATABLEDIVIDE = ',';

        #region 属性

        /// <summary>
        /// 能力集数据
        /// </summary>
        public new IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板标准属性
        /// </summary>
        public new ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // The clone is taken only when the chip property is an LS9903 one. Otherwise
                // _extendProperty keeps its previous value, and InitalizaFromData returns early
                // while it is null.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipLS9903ExtendProperty)
                {
                    _extendProperty = (_scanBdProperty.ChipPropey as ChipLS9903ExtendProperty).Clone() as ChipLS9903ExtendProperty;
                }
                // Runs on every assignment, so replacing the board reloads all controls from its
                // chip data.
                UpdateParameters();
            }
        }

        public new ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public new SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Also triggers a refresh, since UpdateCapability does nothing until both this and
                // ScanBdProperty are set.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 参数是否合法，如果全部合法，则会通过所有滤波检查
        /// </summary>
        public new bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base class property.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal { get => base.IsUseDSignal; set => base.IsUseDSignal = value; }

        #endregion

        public UC_Capability_ChipLS9903()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_LS9903;
            _chipInfo = new ChipLS9903Info();

            //防止界面控件重写（在界面拉动的时候会重绘，导致卡机，此属性防止重写）
            this.DoubleBuffered = true;
        }

        #region 方法

        /// <summary>
        /// 数据更新
        /// </summary>
        /// 
        public virtual void UpdateParameters()
        {
            // The order matters: the UI and the clone are rebuilt first, so UpdateCapability works
            // on fresh data. The flag tells UpdateCapability that this is a refresh pass.
            _isIntialUI = true;
            InitalizaFromData();
            UpdateCapability();
            _isIntialUI = false;
        }

        /// <summary>
        /// 获取参数UI上的值,并赋值给ScanBdProperty
        /// </summary>
        public void SaveParameter()
        {
            // Nothing can be saved until an LS9903 chip property has been assigned.
            if (_extendProperty == null)
                return;

            // The scan type comes from the standard module properties before the clone recomputes
            // its registers with UpdateParamaters(true).
            _extendProperty.ScanType = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _extendProperty.UpdateParamaters(true);
            //Copy Property Standard and Extend
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9903ExtendProperty);

            //系统规定Gamma值为254或者255的时候，Gamma表由客户提供
            if (_scanBdProperty.GammaValue != 255 && _scanBdProperty.GammaValue != 254)
            {
                // Per the existing comment, gamma values 254 and 255 mean a customer-supplied
                // table, so those tables are left untouched.
                List<List<byte>> gammaTables = Chip9003Extensions.SplitEnumerable(_extendProperty.GameTable, 512);
                // If the split yields exactly three lists, they feed red, green and blue in turn.
                // With any other count, list 0 is copied into all three tables. The copy length is
                // always taken from list 0.
                bool isHasAGammaTable = gammaTables.Count == 3 ? true : false;
                Array.Copy(gammaTables[0].ToArray(), 0, _scanBdProperty.RedGammaTable, 0, gammaTables[0].Count);
                Array.Copy(gammaTables[isHasAGammaTable ? 1 : 0].ToArray(), 0, _scanBdProperty.GreenGammaTable, 0, gammaTables[0].Count);
                Array.Copy(gammaTables[isHasAGammaTable ? 2 : 0].ToArray(), 0, _scanBdProperty.BlueGammaTable, 0, gammaTables[0].Count);
            }

            // The gamma file is written whatever the gamma value is.
            SaveGammaTable();
        }

        private void SaveGammaTable()
        {
            string filePath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";

            // Deleting first makes the listener start a new file rather than keep old contents.
            System.IO.File.Delete(filePath);
            System.Diagnostics.TextWriterTraceListener writeFile = new System.Diagnostics.TextWriterTraceListener(filePath, "GammaValueFile");
            writeFile.Flush();

            try
            {
                // GammaValue is held in tenths, so a stored 28 becomes a gamma of 2.8f here and in
                // InitalizaFromData.
                int[] gammatable = _extendProperty.GetNewGammaTable(_scanBdProperty.GammaValue / 10f, _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);
                // Header layout is value*0#255#start#max#. For example, gamma 28 with start 10 and
                // max 200 gives "28*0#255#10#200#".
                writeFile.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                writeFile.Write(0.ToString() + GAMMARANGEDIVIDE);
                writeFile.Write(255.ToString() + GAMMARANGEDIVIDE);
                writeFile.Write(_extendProperty.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                writeFile.Write(_extendProperty.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);

                if (gammatable != null)
                {
                    // Every entry but the last gets a trailing comma, and the last is written
                    // bare, so the table ends without a separator.
                    for (int i = 0; i < gammatable.Length - 1; i++)
                    {
                        writeFile.Write(gammatable[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    writeFile.Write(gammatable[gammatable.Length - 1].ToString());
                }

                writeFile.Flush();
                writeFile.Close();
            }
            catch
            {
                // The writer is flushed and closed on both paths so the file is released; the
                // exception itself is swallowed.
                writeFile.Flush();
                writeFile.Close();
            }
        }

        /// <summary>
        /// 数据更新到能力集
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                //能力集数据写入
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                //更新内存数据
                if (_extendProperty != null && _isIntialUI)
                {
                    // Only during a refresh, and only when the sender's field rate differs from
                    // the clone's. The max refresh list depends on field rate, so it is rebuilt.
                    if (_extendProperty.FriedFreuquance != (int)_senderProperty.FieldRate)
                    {
                        _extendProperty.UpdateFieldFrequency((int)_senderProperty.FieldRate);
                        //从新更新最大刷新率
                        UpdateMaxRefresh(_extendProperty);
                    }
                    //处理3D
                    bool is3Dstate = _extendProperty.Value3D == -1 ? true : false;
                    if (is3Dstate != _senderProperty.Is3DEnable)
                    {
                        _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                    }
                }
                //chipinfo数据写入
                if (CapValueChanged != null)
                {
                    // After subscribers are notified, ShiftLenth is reset from the board's
                    // PointNumberPerDriver.
                    CapValueChanged(this, new EventArgs());
                    //重新设置内存偏移 为寄存器决定的
                    _extendProperty.ShiftLenth = _scanBdProperty.PointNumberPerDriver;
                }
            }
        }

        /// <summary>
        /// 从ScanBdProperty读取能力集数据并更新控件
        /// </summary>
        private void InitalizaFromData()
        {
            // Requires an existing clone, so the first one must come from the ScanBdProperty
            // setter.
            if (_extendProperty == null || _scanBdProperty == null)
                return;

            // Re-clones from the board on every refresh, which drops any edits in the previous
            // clone that were not copied back.
            _extendProperty = (_scanBdProperty.ChipPropey as ChipLS9903ExtendProperty).Clone() as ChipLS9903ExtendProperty;
            _extendProperty.ReadParamaters(false, _scanBdProperty.StandardLedModuleProp.DecType);
            UpdateParamtersUI(_extendProperty);
            _extendProperty.GammaValue = _scanBdProperty.GammaValue / 10f;
        }

        /// <summary>
        /// UI上的值更新
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateParamtersUI(ChipLS9903ExtendProperty extendProperty)
        {
            try
            {
                // Filling combo boxes raises their SelectedIndexChanged events; this flag makes
                // the handlers treat them as programmatic. It is cleared on both the normal and
                // the exception path.
                _isChange = true;
                if (_scanBdProperty != null && extendProperty != null)
                {
                    textBox_BrightEfficiency.Text = extendProperty.BrightnessEfficiency.ToString();

                    //设置时钟相位
                    SetNumericUpDownControlValue(numericUpDown_Conpensate, extendProperty.ClockPhase);

                    //根据DCLK频率的有效范围,确定ShiftClock下拉框的值
                    comboBox_ShiftClock.Items.Clear();
                    int index = 0;

                    foreach (double item in extendProperty.ShiftClockList)
                    {
                        comboBox_ShiftClock.Items.Add(item.ToString("f4"));
                    }

                    // Matching is done on "f4" strings. index counts the items before the match,
                    // e.g. list {10, 12.5, 15} with ShiftClock 12.5 gives index 1.
                    foreach (double item in extendProperty.ShiftClockList)
                    {
                        string convertStr = item.ToString("f4");
                        if (convertStr != extendProperty.ShiftClock.ToString("f4"))
                        {
                            index++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // No match leaves index equal to Count, so the last item is chosen: with
                    // ShiftClock 20 in the list above, index 3 selects item 2. An empty list gives
                    // -1, which clears the selection.
                    if (index == extendProperty.ShiftClockList.Count)
                    {
                        comboBox_ShiftClock.SelectedIndex = index - 1;
                    }
                    else
                    {
                        comboBox_ShiftClock.SelectedIndex = index;
                    }

                    //根据占空比范围,确定DutyCycle下拉框的值
                    comboBoxWithTooltip_DutyCycle.Items.Clear();
                    foreach (double item in extendProperty.DutyRationList)
                    {
                        comboBoxWithTooltip_DutyCycle.Items.Add(item.ToString("f2"));
                    }
                    // DutyRation is used directly as the list index. An out-of-range value throws
                    // into the catch below, leaving the max refresh box unfilled.
                    comboBoxWithTooltip_DutyCycle.SelectedIndex = extendProperty.DutyRation;
                    // Shows "(0-N)", where N is the number of duty cycle entries, e.g. "(0-4)" for
                    // four entries.
                    label_ClockPhase1.Text = "(0-" + comboBoxWithTooltip_DutyCycle.Items.Count.ToString() + ")";

                    int i = 0;
                    //根据最大刷新范围,确定最大刷新下拉框的值
                    comboBox_MaxRefresh.Items.Clear();
                    foreach (int item in extendProperty.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add(item.ToString());
                    }
                    foreach (int obj in extendProperty.MaxRefreshRateList)
                    {
                        string str = obj.ToString();
                        if (str != extendProperty.MaxRefreshRate.ToString())
                        {
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Same last-item fallback as the shift clock box.
                    if (i == extendProperty.MaxRefreshRateList.Count)
                    {
                        comboBox_MaxRefresh.SelectedIndex = i - 1;
                    }
                    else
                    {
                        comboBox_MaxRefresh.SelectedIndex = i;
                    }
                }
                _isChange = false;
            }
            catch (Exception ex)
            {
                _isChange = false;
                ex.ToString();
            }
        }

        /// <summary>
        /// 能力集改变更新最大刷新率
        /// </summary>
        /// <param name="lsData"></param>
        private void UpdateMaxRefresh(ChipLS9903ExtendProperty lsData)
        {
            // Uses the same string matching and last-item fallback as UpdateParamtersUI. It does
            // not set _isChange, so the selection made here runs
            // comboBox_MaxRefresh_SelectedIndexChanged whenever _isChange is false.
            try
            {
                if (lsData == null)
                    return;

                int i = 0;
                //根据最大刷新范围,确定最大刷新下拉框的值
                comboBox_MaxRefresh.Items.Clear();
                foreach (int item in lsData.MaxRefreshRateList)
                {
                    comboBox_MaxRefresh.Items.Add(item.ToString());
                }
                foreach (int obj in lsData.MaxRefreshRateList)
                {
                    string str = obj.ToString();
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
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        /// <summary>
        /// UC_Capability_ChipLS9903加载，通过此方法把控件的新值向外部传递
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_Capability_ChipLS9903_Load(object sender, EventArgs e)
        {
            // Lets subscribers read the initial values once the control loads, with the refresh
            // flag set during the call.
            _isIntialUI = true;
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
            _isIntialUI = false;
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Programmatic path: when UpdateParamtersUI re-selects an item while _isChange is set,
            // derived values are pushed into the scan board instead of editing the clone.
            if (_isChange || _extendProperty == null)
            {
                if (_extendProperty != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
            }
            else
            {
                // User path: the new clock is stored and applied, and the default phase is
                // recomputed. It is shown only within 0..255, the NumericUpDown range.
                _extendProperty.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
                //Shift时钟更新之后 时钟相位更新
                _extendProperty.UpdateShiftClock(Convert.ToDouble(comboBox_ShiftClock.SelectedItem));
                int RR = _extendProperty.GetDefaultClock();
                if (RR >= 0 && RR <= 255)
                {
                    SetNumericUpDownControlValue(numericUpDown_Conpensate, RR);
                }

                // The duty cycle list depends on the shift clock. With _isChange false,
                // re-selecting here runs the duty cycle handler, which writes DutyRation back into
                // the board.
                _extendProperty.GetDutyRationList();
                comboBoxWithTooltip_DutyCycle.Items.Clear();
                foreach (double item in _extendProperty.DutyRationList)
                {
                    comboBoxWithTooltip_DutyCycle.Items.Add(item.ToString("f2"));
                }

                comboBoxWithTooltip_DutyCycle.SelectedIndex = _extendProperty.DutyRation;
                label_ClockPhase1.Text = "(0-" + comboBoxWithTooltip_DutyCycle.Items.Count.ToString() + ")";
                
                //Gamma起始、长度、最大值每次Shift改变都需要重新计算
                UpdateGammaParam();
                // UpdataParam refills the UI with _isChange set. Re-selecting in this combo box
                // then comes back into the first branch above and pushes values to the scan board.
                UpdataParam();
            }
        }

        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
                return;
            // The NumericUpDown limits the value to 0..255, so the cast cannot overflow.
            int currentValue = (int)numericUpDown_Conpensate.Value;
            _extendProperty.ClockPhase = currentValue;
            _extendProperty.UpdateClockPhase(currentValue);
        }

        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
                return;

            // Restores the default phase computed by the clone; results outside 0..255 are
            // ignored.
            int RR = _extendProperty.GetDefaultClock();
            if (RR >= 0 && RR <= 255)
            {
                SetNumericUpDownControlValue(numericUpDown_Conpensate, RR);
            }
        }

        private void comboBoxWithTooltip_DutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
                return;

            int value = comboBoxWithTooltip_DutyCycle.SelectedIndex;
            // The selected index itself is stored, the same index UpdateParamtersUI uses to
            // restore the selection.
            _extendProperty.DutyRation = value;
            _extendProperty.UpdateDutyRation(value);
            // Unlike clock phase edits, duty cycle changes are copied back to the board at once.
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9903ExtendProperty);
        }

        /// <summary>
        /// 最大刷新率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
                return;

            //更新最大刷新率
            int value = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            // Items are integers written by ToString, so Convert.ToInt32 reads back the listed
            // rate.
            _extendProperty.MaxRefreshRate = value;
            _extendProperty.UpdateMaxRefresh(value);

            UpdataParam();
        }

        private void UpdataParam()
        {
            // Recomputes the clone, copies it to the board, then redraws the controls from the new
            // lists and values.
            _extendProperty.Initailize(false);
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLS9903ExtendProperty);
            UpdateParamtersUI(_extendProperty);
        }

        private void UpdateGammaParam()
        {
            int startValue;
            int shiftLength;
            // Only the start value and length from the out parameters are used; each is stored and
            // then applied to the clone.
            int curdefaultClockPhase = _extendProperty.GetGammaDefaultClock(out startValue, out shiftLength);
            _extendProperty.GammaStartValue = startValue;
            _extendProperty.UpdateGammaStartValue(startValue);
            _extendProperty.GammaShift = shiftLength;
            _extendProperty.UpdateGammaLengthValue(shiftLength);
        }

        private void GetDataToScanBP()
        {
            _scanBdProperty.RefNumPerVs = _extendProperty.Factor;
            // The board gets a single subfield whose first part is fixed at 16. UpdateCapability
            // then passes the values on to the capability set and notifies subscribers.
            _scanBdProperty.SubFields = 1;
            _scanBdProperty.DclkUnitCycle = (byte)_extendProperty.FrequenceDivsion;

            _scanBdProperty.SubFieldPart[0] = 16;
            _scanBdProperty.ShiftUnitNum = _extendProperty.ShiftLenth;
            UpdateCapability();
        }
    }
}
