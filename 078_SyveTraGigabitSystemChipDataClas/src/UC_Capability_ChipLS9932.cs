/*
 * Shows and edits the chip-specific clock, refresh, row-decoding and row-blanking settings of a
 * scan board as a WinForms user control. Values are read from a chip extension property into the
 * controls, and control edits are written back into that property. Assigning ScanBdProperty or
 * SenderProperty runs UpdateParameters, which clones the board's chip property and fills the
 * controls while _isChange mutes the change handlers. It then recomputes the capability data and
 * raises CapValueChanged. Each control's handler calls the matching Update method on
 * _extendProperty and refreshes dependent controls and the brightness-efficiency label.
 * SaveParameter copies the edited property back onto the board, fills its colour gamma tables and
 * writes the gamma table to a file.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using log4net;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// 9932能力集视图
    /// </summary>
    public partial class UC_Capability_ChipLS9932 : UC_Capability_Base, ICapabilityUserControl
    {
        public UC_Capability_ChipLS9932()
        {
            InitializeComponent();
            // The designer controls must exist before Initialization runs, because
            // AddEventHandlers attaches to comboBox_ShiftClock and comboBox_MaxRefresh.
            Initialization();
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        private void AddEventHandlers()
        {
            //加载能力集界面时，触发能力集变化事件并设置参数范围
            Load += (s, e) =>
            {
                // Runs once the control loads, after the properties may already have been
                // assigned, so the ranges from SDKRange are applied to controls that already
                // exist.
                OpCapValueChanged();
            };

            // Both combos are wired here rather than in InitializeComponent; the wrappers drop
            // sender and arguments because the handlers take none.
            comboBox_ShiftClock.SelectedIndexChanged += (s, e) =>
            {
                WhenCBShiftClockSelectedIndexChanged();
            };

            comboBox_MaxRefresh.SelectedIndexChanged += (s, e) =>
            {
                WhenCBMaxRefershSelectedIndexChanged();
            };
        }

        /// <summary>
        /// 能力集
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            // The capability object lives in _chipInfo, created in Initialization;
            // UpdateCapability refreshes it from the board and the sender's field rate.
            get { return _chipInfo.ScanBdCap; }
        }

        #region ICapabilityUserControl
        /// <summary>
        /// 扫描板参数发生变化时，更新能力集界面
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBoardProperty = value;
                // Only a ChipLS9932ExtendProperty replaces _extendProperty; any other chip
                // property type keeps the previous one, and the refresh below still runs.
                var newLsData = _scanBoardProperty.ChipPropey as ChipLS9932ExtendProperty;
                if (newLsData != null)
                {
                    _extendProperty = newLsData;
                }
                UpdateParameters();
            }
            get { return _scanBoardProperty; }
        }

        /// <summary>
        /// 设置参数部分变化时，更新能力集界面
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Both setters refresh the whole view, so assigning the board and then the sender
                // rebuilds the controls twice; UpdateCapability does nothing until both are set.
                UpdateParameters();
            }
            get { return _senderProperty; }
        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set;
            get;
        }

        /// <summary>
        /// 界面参数是否合法
        /// 根据界面是更新的还是能力集中的值，判断界面参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            // Explicit interface member that forwards both directions to the base class flag.
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// 能力集参数变化事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 保存常用参数
        /// </summary>
        public void SaveParameter()
        {
            // Nothing is saved until a 9932 chip property has been received through
            // ScanBdProperty.
            if (_extendProperty == null)
            {
                return;
            }
            // Scan type and shift length are written into the property from the board before
            // UpdateParamaters(true) runs, so that call and the copy below see the board's current
            // scan type and points per driver.
            _extendProperty.ScanType = (int)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _scanBoardProperty.ShiftUnitNum = _scanBoardProperty.PointNumberPerDriver;
            _extendProperty.ShiftLenth = _scanBoardProperty.PointNumberPerDriver;
            _extendProperty.UpdateParamaters(true);
            // The edited clone is written into the board's existing chip property object through
            // CopyTo, not swapped in as a new reference.
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipLS9932ExtendProperty);

            //如果gamma值不等于255且不等于254
            if (_scanBoardProperty.GammaValue != 255 && _scanBoardProperty.GammaValue != 254)
            {
                //保存到ScanInterface里的GammaTable里
                Array.Copy(_extendProperty.GammaTable, 0, _scanBoardProperty.RedGammaTable, 0, _extendProperty.GammaTable.Length);
                // Red, green and blue receive identical curves; the source table's Length sets the
                // count, so each colour table must hold at least that many entries. Gamma values
                // 255 and 254 skip these copies but still reach SaveGammaTable.
                Array.Copy(_extendProperty.GammaTable, 0, _scanBoardProperty.GreenGammaTable, 0, _extendProperty.GammaTable.Length);
                Array.Copy(_extendProperty.GammaTable, 0, _scanBoardProperty.BlueGammaTable, 0, _extendProperty.GammaTable.Length);
            }
            //保存GAMMA Table为文件
            SaveGammaTable();
        }

        /// <summary>
        /// 更新能力集里面的值
        /// </summary>
        public void UpdateCapability()
        {
            // Both properties are needed: the board for the capability update, and the sender for
            // the field rate and 3D flag. Otherwise nothing is updated and no event is raised.
            if (_scanBoardProperty != null && _senderProperty != null)
            {
                //更新能力集接口数据，界面值的验证用能力集接口里面的值，有些值是需要更新
                _chipInfo.ScanBdCap.UpdateParameters(_scanBoardProperty, _senderProperty.FieldRate);

                // The field-rate and 3D resync runs only while _isIntialUI is set, that is inside
                // UpdateParameters, including GetDataToScanBP calls made while it fills the
                // controls. Handler-driven updates skip it.
                if (_extendProperty != null && _isIntialUI)
                {
                    //如果界面场频发生变化
                    if (_extendProperty.FriedFreuquance != (int)_senderProperty.FieldRate)
                    {
                        // A changed field rate changes the selectable refresh rates, so the
                        // refresh combo is rebuilt right after.
                        _extendProperty.UpdateFieldFrequency((int)_senderProperty.FieldRate);
                        UpdateMaxRefresh(_extendProperty);
                    }
                    // Value3D of -1 marks 3D as on in the property. The test is true only when
                    // that disagrees with the sender, e.g. Value3D 0 with Is3DEnable true leads to
                    // UpDate3DParam(-1).
                    if ((_extendProperty.Value3D == -1) != _senderProperty.Is3DEnable)
                    {
                        _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable? -1 : 0);
                    }
                }

                // GrayDepth is the number of bits needed for GammaMaxValue in steps of GammaShift,
                // rounded up. For example, 4096/1 gives log2 = 12, so 12; 5000/1 gives about
                // 12.29, so 13. MaxGammaValue is copied over first.
                if (_extendProperty != null)
                {
                    //获取GAMMA最大值
                    _scanBoardProperty.MaxGammaValue = _extendProperty.GammaMaxValue;
                    //灰度值
                    var gsmax = (double)_extendProperty.GammaMaxValue / _extendProperty.GammaShift;
                    //向上取整
                    _scanBoardProperty.GrayDepth = (byte)Math.Ceiling(Math.Log(gsmax, 2));
                }

                //调用能力集变化事件
                if (CapValueChanged != null)
                {
                    // Subscribers are notified only after the capability data, maximum gamma and
                    // gray depth are current.
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        public void UpdateParameters()
        {
            // _isIntialUI stays set while the controls are refilled and the capability is
            // recomputed, which enables the resync branch in UpdateCapability. It is cleared
            // afterwards so later edits skip it.
            _isIntialUI = true;
            InitializationFromData();
            UpdateCapability();
            _isIntialUI = false;
        }
        #endregion

        #region Fileds
        //日志类
        private ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //当数据变化的时候，界面是否在变化，是用来标志数据是操作数据还是点赋值
        private bool _isIntialUI = false;
        /// <summary>
        /// Set while UpdateParamtersUI writes into controls. The value-changed handlers return
        /// early on it, so programmatic values are not written back into _extendProperty. The
        /// exception is the DCLK combo handler, which instead pushes data to the board.
        /// </summary>
        private bool _isChange = false;

        //能力集
        private ChipLS9932Info _chipInfo;

        //芯片属性
        private ChipLS9932ExtendProperty _extendProperty;
        /// <summary>
        /// The board and sender come in through the interface setters. _extendProperty is a clone
        /// of the board's chip property, so edits stay apart from the board until SaveParameter
        /// copies them back.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty;
        private SenderProperty _senderProperty;

        //初始模式
        private string[] _rowEliminateMode = new string[] { "关闭", "默认", "增强", "最强" };
        #endregion
        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialization()
        {
            // ChipType must be set before SetRange runs, because SetRange passes it to SDKRange to
            // pick the range texts.
            ChipType = ChipType.ChipLS9932;
            _chipInfo = new ChipLS9932Info();
            this.DoubleBuffered = true;
            //监听界面参数变化
            AddEventHandlers();
        }

        //更新GAMMA滑块起始和终止点
        private void UpdateGammaParam()
        {
            // The default gamma start and length come from the property for its current clock, so
            // this runs after a DCLK change. Each value is stored and also pushed through its own
            // Update method.
            int startValue;
            int endValue;
            _extendProperty.GetGammaDefaultClock(out startValue, out endValue);
            //更新数据
            _extendProperty.GammaStartValue = startValue;
            _extendProperty.UpdateGammaStartValue(startValue);
            //更新数据
            _extendProperty.GammaShift = endValue;
            _extendProperty.UpdateGammaLengthValue(endValue);
        }
        /// <summary>
        /// 设置参数的范围
        /// </summary>
        public void SetRange()
        {
            // range and values are read with the same index: 1 for phase, 2 for row-blanking time,
            // 3 for afterglow end, 4 for line-change moment, 5 for the three voltage points alike,
            // and 6 for the clamp. These replace the designer limits such as 0~63 and >=9.
            string[] range = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] values = SDKRange.GetMinMaxValueArr();
            label_ClockPhase1.Text = range[1];
            ExtendFunction.SetRange(numericUpDown_Conpensate, values[1]);
            label_LineShadowLimit.Text = range[2];
            ExtendFunction.SetRange(numericUpDown_LineShadow, values[2]);
            label_shadowArange.Text = range[3];
            ExtendFunction.SetRange(numericUpDown_shadow, values[3]);
            label_ShadowThreeArange.Text = range[4];
            ExtendFunction.SetRange(numericUpDown_ShadowThree, values[4]);
            label_RowDownVoltagePointLimit.Text = range[5];
            ExtendFunction.SetRange(numericUpDown_RowDownVoltagePointOne, values[5]);
            ExtendFunction.SetRange(numericUpDown_RowDownVoltagePointTwo, values[5]);
            ExtendFunction.SetRange(numericUpDown_RowDownVoltagePointThree, values[5]);
            label_RowDownClampLimit.Text = range[6];
            ExtendFunction.SetRange(numericUpDown_RowDownClampOne, values[6]);
        }
        #endregion 初始化

        #region 数据更新
        /// <summary>
        /// 将界面参数更新到扫描板属性
        /// </summary>
        private void GetDataToScanBP()
        {
            //更新参数
            _scanBoardProperty.RefNumPerVs = _extendProperty.Factor;
            //获得DCLK分频系数
            _scanBoardProperty.DclkUnitCycle = (byte)_extendProperty.FrequenceDivsion;
            //获得驱动单元移位长度
            _scanBoardProperty.ShiftUnitNum = _extendProperty.ShiftLenth;

            //更新能力集AND设置界面
            UpdateCapability();
        }
        #endregion 数据更新

        /// <summary>
        /// 更新最高刷新率
        /// </summary>
        /// <param name="lsData"></param>
        private void UpdateMaxRefresh(ChipLS9932ExtendProperty lsData)
        {
            try
            {
                if (lsData == null)
                {
                    return;
                }
                // The list is rebuilt, then the current rate is searched for by its text. If it is
                // missing, index ends at Count and the last entry is selected, e.g. rates 60, 120,
                // 240 with current 100 selects 240. An empty list gives index 0 equal to Count, so
                // SelectedIndex becomes -1. Since _isChange is not set here, the new selection
                // raises WhenCBMaxRefershSelectedIndexChanged, which adopts the last rate in the
                // not-found case.
                int index = 0;
                comboBox_MaxRefresh.Items.Clear();
                foreach (int rate in lsData.MaxRefreshRateList)
                {
                    //将刷新率列表加入到刷新率下拉框
                    comboBox_MaxRefresh.Items.Add(rate.ToString());
                }
                foreach (int rate in lsData.MaxRefreshRateList)
                {
                    if (rate.ToString() == lsData.MaxRefreshRate.ToString())
                    {
                        break;
                    }
                    index++;
                }
                if (index == lsData.MaxRefreshRateList.Count)
                {
                    comboBox_MaxRefresh.SelectedIndex = index - 1;
                }
                else
                {
                    comboBox_MaxRefresh.SelectedIndex = index;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at info level, and the combo keeps whatever was filled before
                // the failure.
                _logger.InfoFormat(ex.ToString());
            }
        }

        #region 芯片数据更新到界面上
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializationFromData()
        {
            // Needs both the board and a chip property already received. The board's own property
            // is cloned again on each call, so unsaved edits in the previous clone are discarded.
            if (_extendProperty == null || _scanBoardProperty == null)
            {
                return;
            }
            //克隆芯片模块
            var boardLsData = _scanBoardProperty.ChipPropey as ChipLS9932ExtendProperty;
            if (boardLsData != null)
            {
                _extendProperty = (ChipLS9932ExtendProperty)boardLsData.Clone();
            }
            // ReadParamaters runs with the module's decode type before the controls are filled.
            // After that, the board's gamma, kept as ten times its value (22 becomes 2.2), is set
            // on the clone.
            _extendProperty.ReadParamaters(false, _scanBoardProperty.StandardLedModuleProp.DecType);
            UpdateParamtersUI(_extendProperty);

            //处理Gamma值
            _extendProperty.GammaValue = _scanBoardProperty.GammaValue / 10f;
        }

        /// <summary>
        /// 判断属性是否有效
        /// </summary>
        private bool IsVaildProperties
        {
            get { return _scanBoardProperty != null && _extendProperty != null; }
        }

        /// <summary>
        /// 保存gamma表
        /// </summary>
        private void SaveGammaTable()
        {

            // The file is rebuilt on each save: the old one is deleted, then written through a
            // trace listener. Delete and listener creation sit outside the try, so their
            // exceptions reach SaveParameter.
            string savePath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            System.IO.File.Delete(savePath);
            System.Diagnostics.TextWriterTraceListener tr = new System.Diagnostics.TextWriterTraceListener(savePath, "GammaValueFile");
            tr.Flush();
            try
            {
                // The table is recomputed from the board gamma divided by ten and the property's
                // start, shift and maximum, not read from GammaTable.
                int[] data = _extendProperty.GetNewGammaTable(_scanBoardProperty.GammaValue / 10f, _extendProperty.GammaStartValue,
                    _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);
                // The layout is gamma*0#255#start#max# followed by the table values joined by
                // commas, with no comma after the last. For example, gamma 22, start 5, max 4095
                // and values 0, 1, 2 give 22*0#255#5#4095#0,1,2.
                tr.Write(_scanBoardProperty.GammaValue.ToString() + "*");
                tr.Write(0.ToString() + "#");
                tr.Write(255.ToString() + "#");
                tr.Write(_extendProperty.GammaStartValue.ToString() + "#");
                tr.Write(_extendProperty.GammaMaxValue.ToString() + "#");
                // A null table leaves only the header. An empty array makes the final write index
                // -1, which throws and is handled by the catch.
                if (data != null)
                {
                    for (int i = 0; i < data.Length - 1; i++)
                    {
                        tr.Write(data[i].ToString() + ",");
                    }
                    tr.Write((data[data.Length - 1]).ToString());
                }
                tr.Flush();
                tr.Close();
            }
            catch (Exception ex)
            {
                // On failure the exception is logged, and the listener is still flushed and closed
                // so the file is released.
                _logger.InfoFormat(ex.ToString());
                tr.Flush();
                tr.Close();
            }
        }

        /// <summary>
        /// 根据芯片属性数据更新界面
        /// </summary>
        /// <param name="_extendProperty"></param>
        private void UpdateParamtersUI(ChipLS9932ExtendProperty _extendProperty)
        {
            // The parameter has the same name as the field, so the body reads the passed object
            // while IsVaildProperties still checks the field.
            try
            {

                // With _isChange set, the handlers raised by the assignments below leave
                // _extendProperty untouched, apart from the DCLK combo calling GetDataToScanBP.
                _isChange = true;

                if (IsVaildProperties)
                {

                    comboBox_ShiftClock.Items.Clear();
                    int index = 0;
                    //获取DCLK频率，添加到DCLK列表
                    foreach (double shiftClock in _extendProperty.ShiftClockList)
                    {
                        // Items use four decimals and the current clock is looked up in the same
                        // format, so a clock missing from the list falls back to the first entry.
                        // On an empty list, assigning index 0 throws and control passes to the
                        // catch.
                        comboBox_ShiftClock.Items.Add(shiftClock.ToString("f4"));
                    }
                    //更新界面信息
                    string showValueShift = _extendProperty.ShiftClock.ToString("f4");
                    index = comboBox_ShiftClock.Items.IndexOf(showValueShift);
                    comboBox_ShiftClock.SelectedIndex = index >= 0 ? index : 0;

                    //获取最大刷新率列表并显示到界面上
                    comboBox_MaxRefresh.Items.Clear();
                    foreach (int rate in _extendProperty.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add(rate.ToString());
                    }
                    //更新界面信息
                    string showValueMax = _extendProperty.MaxRefreshRate.ToString();
                    index = comboBox_MaxRefresh.Items.IndexOf(showValueMax);
                    // The refresh combo follows the same rule: the stored rate if listed,
                    // otherwise the first entry.
                    comboBox_MaxRefresh.SelectedIndex = index >= 0 ? index : 0;

                    //显示行选驱动
                    UpdateUIShowByDecodeType(_scanBoardProperty.StandardLedModuleProp.DecType);

                    //读取数据并显示到UC界面相应的位置上
                    UpdateUCDataByDecodeType(_scanBoardProperty.StandardLedModuleProp.DecType);

                    //亮度参数
                    lb_BrightEcyValue.Text = _extendProperty.BrightnessEfficiency + "%";
                    //基础参数
                    SetNumericUpDownControlValue(numericUpDown_Conpensate, _extendProperty.ClockPhase);

                    //行消影模式
                    comboBox_RowEliminateModeOne.Items.Clear();

                    //行消影工作模式
                    for (int i = 0; i < _rowEliminateMode.Length; i++)
                    {
                        // The labels come from _rowEliminateMode as just rebuilt by
                        // UpdateUCDataByDecodeType, so that call must stay above. The stored
                        // RowEliminateModeOne then becomes the selected index, so a value at or
                        // past the item count (only two items for some decode types) throws, and
                        // the catch leaves the later controls unset.
                        comboBox_RowEliminateModeOne.Items.Add(_rowEliminateMode[i]);
                    }

                    //如果消影模式下拉框大于0
                    if (comboBox_RowEliminateModeOne.Items.Count > 0)
                    {
                        //将下拉框显示为定义的行消影列表
                        comboBox_RowEliminateModeOne.SelectedIndex = _extendProperty.RowEliminateModeOne;
                    }
                    //行消影电位
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointOne, _extendProperty.RowDownVoltagePointOne);
                    //换行时刻
                    SetNumericUpDownControlValue(numericUpDown_ShadowThree, _extendProperty.ShadowThree);
                    //余辉控制结束时刻
                    SetNumericUpDownControlValue(numericUpDown_shadow, _extendProperty.ShadowZone);
                    //行消影时间长度
                    SetNumericUpDownControlValue(numericUpDown_LineShadow, _extendProperty.RowShadow);
                    //行消影电位
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointOne, _extendProperty.RowDownVoltagePointOne);
                    //行消影电位2
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointTwo, _extendProperty.RowDownVoltagePointTwo);
                    //行消影电位3
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointThree, _extendProperty.RowDownVoltagePointThree);
                    //行消影电位钳位
                    SetNumericUpDownControlValue(numericUpDown_RowDownClampOne, _extendProperty.RowDownVoltageClampPointOne);
                }
                // _isChange is cleared on both the normal and the failure path, so the handlers
                // are not left muted.
                _isChange = false;
            }
            catch (Exception ex)
            {
                _logger.InfoFormat(ex.ToString());
                _isChange = false;
            }
        }
        #endregion
        #region 数据改变，事件监听
        /// <summary>
        /// 触发能力集变化事件并设置参数范围
        /// </summary>
        private void OpCapValueChanged()
        {
            // Subscribers see _isIntialUI set while they handle this event; SetRange then applies
            // the ranges now that the controls exist.
            _isIntialUI = true;
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
            SetRange();
            _isIntialUI = false;
        }

        /// <summary>
        /// 数据更改时发生变化的处理
        /// </summary>
        private void WhenCBShiftClockSelectedIndexChanged()
        {
            try
            {
                // While the UI is being filled, or before any chip property exists, a DCLK change
                // does not apply the selected clock. It only pushes Factor, clock division and
                // shift length to the board through GetDataToScanBP, and only when board, chip and
                // sender are all present.
                if (_isChange || _extendProperty == null)
                {
                    //调用界面数据获取
                    if (IsVaildProperties && _senderProperty != null)
                    {
                        GetDataToScanBP();//调用更新函数
                    }
                    return;
                }
                // The four-decimal combo text is parsed back with the current culture.
                _extendProperty.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
                _extendProperty.UpdateShiftClock(_extendProperty.ShiftClock);
                // The current max refresh rate is applied again after the new clock. Then gamma
                // defaults, the row-blanking time control and the refresh combo are refreshed from
                // the property.
                _extendProperty.UpdateMaxRefresh(_extendProperty.MaxRefreshRate);
                UpdateGammaParam();

                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineShadow, _extendProperty.RowShadow);
                //更新刷新率
                UpdateMaxRefresh(_extendProperty);
            }
            catch (Exception ex)
            {
                _logger.InfoFormat(ex.ToString());
            }
        }

        /// <summary>
        /// 数据更改时发生变化的处理
        /// </summary>
        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            // The phase value, limited by the range from SetRange, goes straight to
            // UpdateClockPhase.
            if (_isChange || _extendProperty == null)
            {
                return;
            }
            int result = (int)numericUpDown_Conpensate.Value;
            _extendProperty.UpdateClockPhase(result);
        }

        /// <summary>
        /// 数据更改时发生变化的处理
        /// </summary>
        private void WhenCBMaxRefershSelectedIndexChanged()
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }
            int refresh = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            // Selecting the rate already stored is ignored, which also covers UpdateMaxRefresh
            // re-selecting the current rate.
            if (refresh != _extendProperty.MaxRefreshRate)
            {

                _extendProperty.UpdateMaxRefresh(refresh);
                // OEHiLevel is applied again at its current value after the rate change. The
                // efficiency label and the three shadow controls then show the recomputed values,
                // and the ranges are reset.
                _extendProperty.UpdateOEHiLevel(_extendProperty.OEHiLevel);
                lb_BrightEcyValue.Text = _extendProperty.BrightnessEfficiency + "%";


                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ShadowThree, _extendProperty.ShadowThree);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_shadow, _extendProperty.ShadowZone);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineShadow, _extendProperty.RowShadow);
                SetRange();
            }
        }

        /// <summary>
        /// 恢复默认相位
        /// </summary>
        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }

            // The default comes from the property's GetDefaultPhase9929Self and is shown through
            // the base class's setter.
            int value = _extendProperty.GetDefaultPhase9929Self();
            //相位
            SetNumericUpDownControlValue(numericUpDown_Conpensate, value);
        }

        /// <summary>
        /// 数据更改时发生变化的处理
        /// </summary>
        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int result = (int)numericUpDown_LineShadow.Value;
            // Each shadow edit changes the brightness efficiency, so the label is rewritten after
            // every update; the ShadowThree and ShadowZone handlers below follow the same pattern.
            _extendProperty.UpdateRowShadow(result);
            //更新亮度有效率
            lb_BrightEcyValue.Text = _extendProperty.BrightnessEfficiency + "%";
        }

        /// <summary>
        /// 数据更改时发生变化的处理
        /// </summary>
        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int result = (int)numericUpDown_ShadowThree.Value;
            _extendProperty.UpdateShadowThree(result);
            //更新亮度有效率
            lb_BrightEcyValue.Text = _extendProperty.BrightnessEfficiency + "%";
        }

        /// <summary>
        /// 数据更改时发生变化的处理
        /// </summary>
        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int result = (int)numericUpDown_shadow.Value;
            _extendProperty.UpdateShadowZone(result);
            //更新亮度有效率
            lb_BrightEcyValue.Text = _extendProperty.BrightnessEfficiency + "%";
        }

        /// <summary>
        /// line overlay mode
        /// </summary>
        private void comboBox_RowEliminateModeOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three mode combos share this handler through the designer wiring.
            SetRowEliminateMode();
        }

        /// <summary>
        /// 行消影电位 - 数据更改时发生变化的处理
        /// </summary>
        private void numericUpDown_RowDownVoltagePointOne_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            // All three voltage controls share this handler, and the values are always sent
            // together, including the ones hidden for the current decode type.
            int result1 = (int)numericUpDown_RowDownVoltagePointOne.Value;
            int result2 = (int)numericUpDown_RowDownVoltagePointTwo.Value;
            int result3 = (int)numericUpDown_RowDownVoltagePointThree.Value;
            _extendProperty.UpdateRowDownVoltagePoint(result1, result2, result3);
        }

        /// <summary>
        /// line overlay clamping  - 数据更改时发生变化的处理
        /// </summary>
        private void numericUpDown_RowDownClampOne_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
        }
        #endregion 数据改变，事件监听
        #region 外部接口实现

        /// <summary>
        /// 根据行选类型更新行译码的数据
        /// </summary>
        /// <param name="decodeType"></param>
        public void UpdateUCDataByDecodeType(DecodeType decodeType)
        {
            // Each label is looked up in _hsTable by key, with the Chinese text as fallback when
            // the lookup fails.
            string offDriverString;
            if (!(CustomTransform.GetLanguageString("Close", _hsTable, out offDriverString)))
            {
                offDriverString = "关闭";
            }

            string defaultString;
            if (!(CustomTransform.GetLanguageString("Default", _hsTable, out defaultString)))
            {
                defaultString = "默认";
            }

            string enhanceStirng;
            if (!(CustomTransform.GetLanguageString("Ehanced", _hsTable, out enhanceStirng)))
            {
                enhanceStirng = "增强";
            }

            string mostEnhanceString;
            if (!(CustomTransform.GetLanguageString("MostEhanced", _hsTable, out mostEnhanceString)))
            {
                mostEnhanceString = "最强";
            }

            string mostDecreaseString;
            if (!(CustomTransform.GetLanguageString("MostDecrease", _hsTable, out mostDecreaseString)))
            {
                mostDecreaseString = "最弱";
            }


            // The list order sets what each stored mode index means for the decode type. For
            // DecoderSignal18, index 0 is the weakest setting and index 3 is default;
            // DecoderSignal9 and 10 have only two modes, 0 default and 1 enhanced. Decode types
            // not listed get the same off, default, enhanced, strongest list as the long groups.
            switch (decodeType)
            {

                case DecodeType.DecoderSignal9:
                case DecodeType.DecoderSignal10:
                    _rowEliminateMode = new string[] { defaultString, enhanceStirng };
                    break;

                case DecodeType.DecoderSignal18:
                    _rowEliminateMode = new string[] { mostDecreaseString, enhanceStirng, mostEnhanceString, defaultString };
                    break;
                case DecodeType.TalreRexNotFixed:
                case DecodeType.TalreRexNotFixed2:
                case DecodeType.TalreRexFixed:
                    _rowEliminateMode = new string[] { defaultString, enhanceStirng };
                    break;

                case DecodeType.DecoderSuperSensing:
                    _rowEliminateMode = new string[] { enhanceStirng, defaultString };
                    break;

                case DecodeType.DecoderSignal18_Signal9:
                    _rowEliminateMode = new string[] { mostDecreaseString, defaultString, enhanceStirng, mostEnhanceString };
                    break;

                case DecodeType.DecoderSignal7:
                case DecodeType.DecoderSignal8:
                    _rowEliminateMode = new string[] { mostDecreaseString, defaultString, enhanceStirng, mostEnhanceString };
                    break;

                case DecodeType.DecoderSignal9_Signal4_Signal3:
                case DecodeType.DecoderSignal9_Signal3:
                case DecodeType.Signal9_Signal4:
                    _rowEliminateMode = new string[] { mostDecreaseString, defaultString, enhanceStirng, mostEnhanceString };
                    break;

                case DecodeType.NotUsedDecoder:
                case DecodeType.DecoderSignal1:
                case DecodeType.DecoderSignal2:
                case DecodeType.DecoderSignal6:
                case DecodeType.DecoderSignal13_Signal1:
                case DecodeType.DecoderSignal13_Signal1_Signal18Max2:
                case DecodeType.DecoderSignal14_Signal1:
                case DecodeType.DecoderSignal14_Signal1_Signal18Max2:

                case DecodeType.DecoderSignal15:
                case DecodeType.DecoderSignal15_Signal1_Signal18Max3:
                case DecodeType.DecoderSignal15_Signal18Max3:
                case DecodeType.DecoderSignal16_Signal1_Signal18Max3:
                case DecodeType.DecoderSignal16_Signal18Max3:
                case DecodeType.DecoderSignal17_Signal1_Signal18Max3:
                case DecodeType.DecoderSignal17_Signal18Max3:
                case DecodeType.DecoderSignal19_Signal1_Signal18Max3:
                case DecodeType.DecoderSignal19_Signal18Max3:
                case DecodeType.DecoderSignal20_Signal1_Signal18Max3:
                case DecodeType.DecoderSignal20_Signal18Max3:
                case DecodeType.DecoderSignal21:
                case DecodeType.EdserDecoderSignalAndES6223C:
                case DecodeType.DecoderSignal4:
                    _rowEliminateMode = new string[] { offDriverString, defaultString, enhanceStirng, mostEnhanceString };
                    break;

                case DecodeType.DecoderSignal5:
                case DecodeType.DecoderSignal6Max2:
                case DecodeType.DecoderSignal24:
                case DecodeType.DecoderSignal25:
                case DecodeType.DecoderSignal26:
                case DecodeType.DecoderSignal28:
                case DecodeType.DecoderSignal31:
                case DecodeType.DecoderSignal32:
                case DecodeType.DecoderSignal34:
                case DecodeType.DecoderSignal35:
                case DecodeType.DecoderSignal36:
                case DecodeType.DecoderSignal37:
                    _rowEliminateMode = new string[] { offDriverString, defaultString, enhanceStirng, mostEnhanceString };
                    break;

                default:
                    _rowEliminateMode = new string[] { offDriverString, defaultString, enhanceStirng, mostEnhanceString };
                    break;
            }
            // Ranges are re-applied on every decode-type update, so the limit labels are rewritten
            // on each refresh.
            SetRange();
        }

        /// <summary>
        /// line overlay mode切换
        /// </summary>
        private void SetRowEliminateMode()
        {
            // Indices of all three combos are sent together. The second and third are hidden for
            // most decode types, and their index stays -1 until something selects an item.
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int _result1 = comboBox_RowEliminateModeOne.SelectedIndex;
            int _result2 = comboBox_RowEliminateModeTwo.SelectedIndex;
            int _result3 = comboBox_RowEliminateModeThree.SelectedIndex;
            _extendProperty.UpdateRowEliminateMode(_result1, _result2, _result3);
        }

        /// <summary>
        /// 行消影钳位 line overlay clamping
        /// </summary>
        private void SetRowDownClamp()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }

            int _result1 = (int)numericUpDown_RowDownClampOne.Value;
            // Only the first clamp point has a control; the other two are always sent as 0.
            _extendProperty.UpdateRowDownVoltageClampPoint(_result1, 0, 0);
        }

        /// <summary>
        /// 根据行选类型更新界面显示效果
        /// </summary>
        /// <param name="decodeType"></param>
        public virtual void UpdateUIShowByDecodeType(DecodeType decodeType)
        {
            // There are three layouts. DecoderSignal21, DecoderSignal18 and Signal9_Signal4 show
            // all three modes and voltage points. DecoderSignal27, DecoderSignal29 and every other
            // type show one mode and two voltage points.
            if (decodeType == DecodeType.DecoderSignal21 || decodeType == DecodeType.DecoderSignal18 || decodeType == DecodeType.Signal9_Signal4)
            {
                //消影模式2和消影模式3可见
                comboBox_RowEliminateModeTwo.Visible = true;
                comboBox_RowEliminateModeThree.Visible = true;
                //显示消影电位2和3
                numericUpDown_RowDownVoltagePointTwo.Visible = true;
                // The range label follows the last visible voltage control. With the designer
                // positions it sits after the third at 242 + 51 = 293, at 242 for types 27 and 29,
                // and otherwise after the second at 185 + 51 = 236. Only the last branch also
                // moves the clamp label, to 132 + 51 = 183.
                numericUpDown_RowDownVoltagePointThree.Visible = true;
                //消影电位范围
                label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(numericUpDown_RowDownVoltagePointThree.Location.X + numericUpDown_RowDownVoltagePointThree.Size.Width, label_RowDownVoltagePointLimit.Location.Y);
            }
            else if (decodeType == DecodeType.DecoderSignal27 || decodeType == DecodeType.DecoderSignal29)
            {
                //消影模式2和消影模式3不可见
                comboBox_RowEliminateModeTwo.Visible = false;
                comboBox_RowEliminateModeThree.Visible = false;
                //显示消影电位2，隐藏消影电位3
                numericUpDown_RowDownVoltagePointTwo.Visible = true;
                numericUpDown_RowDownVoltagePointThree.Visible = false;
                //消影电位范围
                label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(numericUpDown_RowDownVoltagePointThree.Location.X, label_RowDownVoltagePointLimit.Location.Y);
            }
            else
            {
                //消影模式2和消影模式3不可见
                comboBox_RowEliminateModeTwo.Visible = false;
                comboBox_RowEliminateModeThree.Visible = false;
                //显示消影电位2，隐藏消影电位3
                numericUpDown_RowDownVoltagePointTwo.Visible = true;
                numericUpDown_RowDownVoltagePointThree.Visible = false;
                //消影电位范围
                label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(numericUpDown_RowDownVoltagePointTwo.Location.X + numericUpDown_RowDownVoltagePointTwo.Size.Width, label_RowDownVoltagePointLimit.Location.Y);
                //消影钳位范围
                label_RowDownClampLimit.Location = new System.Drawing.Point(numericUpDown_RowDownClampOne.Location.X + numericUpDown_RowDownClampOne.Size.Width, label_RowDownClampLimit.Location.Y);
            }
        }
        #endregion
    }
}
