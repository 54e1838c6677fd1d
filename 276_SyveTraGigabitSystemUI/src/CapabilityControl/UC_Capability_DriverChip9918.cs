/*
 * Lets the user edit the LS9918 driver-chip parameters of a scan board and keeps three objects in
 * step: the assigned ScanBoardProperty, an LS9918SpecialParamterCaculate instance that
 * recalculates dependent values, and the form controls. On Load, InitalizaFromDat reads parameters
 * into the calculator, writes a clone back to the property and fills the controls. Each user edit
 * writes one field into the calculator's data and calls that field's Update method. UpdataParam
 * then recalculates, copies the result into the property and refreshes the controls, with
 * _isChange set so the handlers do not recurse. SaveParameter pushes the final data through the
 * calculator, copies the gamma table and writes a gamma text file. Decoder-specific controls are
 * shown or hidden according to the module's DecType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using System.IO;
using SyveTra.GigabitSystem.LS9918Caculater;
using System.Diagnostics;
using SyveTra.GigabitSystem.Log;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    public partial class UC_Capability_DriverChip9918 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Separators for the gamma file written by SaveGammaTable. For gamma value 28, start value
        /// 10, max value 200 and table [0,1,2], the file text is "28*0#255#10#200#0,1,2".
        /// </summary>
        static char GAMMADIVIDE = '*';
        static char GAMMARANGEDIVIDE = '#';
        static char GAMMATABLEDIVIDE = ',';

        /// <summary>
        /// 消隐模式映射表
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        #region 属性参数
        //9618能力集、扫描板属性
        private SyveTra.GigabitSystem.Common.ScannerCapability9918 _scanBdCapability = new ScannerCapability9918();


        //标清屏能力集
        public SyveTra.GigabitSystem.Common.IScanBoardCapability ScanBdCapability
        {
            // UpdateCapability replaces this field with a new instance. A caller that cached an
            // earlier result therefore keeps the old object and should read the property again
            // after CapValueChanged.
            get { return _scanBdCapability; }
        }

        //扫描板属性
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Must be assigned before SaveParameter, UpdateParameters or the elimination-mode handlers
        /// run, because those paths read it without checking for null.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty;}
            set { _scanBdProperty = value; }
        }
        //时钟和相位值
        private ClockAndPhaseValue _clkAndPhase;
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        //系统属性参数
        private SenderProperty _senderProperty;

        /// <summary>
        /// Its FieldRate is passed to the capability calculation in UpdateCapability.
        /// GetDataToScanBP overwrites that FieldRate with the calculator's field frequency.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set { _senderProperty = value; }
        }
        #endregion

        #region 内部参数->下次升级时使用
        /// <summary>
        /// hashtable中对应的内容
        /// </summary>
        protected Hashtable _hsTable = null;
        protected Hashtable _hsProtocalTable = null;
        #endregion

        /// <summary>
        /// Raised after the control loads and each time UpdateCapability rebuilds the capability
        /// object.
        /// </summary>
        public event EventHandler CapValueChanged;
        public bool IsParametersValidate
        {
            // Evaluated on every read. No result is cached.
            get { return IsAllParasValid(); }
        }

        //参数处理类
        bool _isChange = false;
        /// <summary>
        /// Created lazily by InitalizaFromDat and reused after that. Every edit handler returns
        /// early while this is null, so edits made before the control loads are not recalculated.
        /// </summary>
        private LS9918SpecialParamterCaculate _ls9918Special = null;

        public UC_Capability_DriverChip9918()
        {
            // Only builds the controls and wires their handlers. Parameters are loaded later, in
            // the Load handler.
            InitializeComponent();
        }

        public void SaveParameter()
        {
            // Saving needs the calculator. Before the control has loaded, this method does
            // nothing.
            if (_ls9918Special == null)
            {
                return;
            }
            // The module's current scan type is copied into the data first so that the
            // recalculation below uses it.
            _scanBdProperty.LS9918Data.ScanType = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // The property's data overwrites the calculator's data, so the property is the source
            // of truth when saving.
            _scanBdProperty.LS9918Data.CopyTo(_ls9918Special.ls9918Data);
            _ls9918Special.UpdateParamaters(true);
            // The property receives a clone, so it does not hold the calculator's own data
            // instance after the recalculation.
            _scanBdProperty.LS9918Data = (LS9918Data)_ls9918Special.ls9918Data.Clone();
            // Copies GameTable.Length entries to the start of the red gamma table. RedGammaTable
            // must be at least that long, or Array.Copy throws ArgumentException.
            Array.Copy(_ls9918Special.ls9918Data.GameTable, 0, _scanBdProperty.RedGammaTable, 0, _ls9918Special.ls9918Data.GameTable.Length);
            // Runs after the property has been updated, so the file header uses the freshly
            // recalculated start value, shift and maximum.
            SaveGammaTable();
        }

        private void SaveGammaTable()
        {
            string strPath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            // The trace listener appends to an existing file, so the old file is deleted first to
            // make the file hold only this save. File.Delete does not throw when the file is
            // absent.
            File.Delete(strPath);
            TextWriterTraceListener tr2 = new TextWriterTraceListener(strPath, "GammaValueFile");
            tr2.Flush();
            try
            {
                // Builds the gamma table from the board's gamma value and the LS9918 start, step
                // and maximum values. The result is written after the header.
                int[] arrOut = _ls9918Special.GetNewGammaTable(_scanBdProperty.GammaValue, _scanBdProperty.LS9918Data.GammaStartValue, _scanBdProperty.LS9918Data.GammaShift, _scanBdProperty.LS9918Data.GammaMaxValue,0);
                tr2.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                // The header holds the gamma value, then the fixed range 0 and 255, then the start
                // value and the maximum value, each followed by its separator.
                tr2.Write(0.ToString() + GAMMARANGEDIVIDE);
                tr2.Write(255.ToString() + GAMMARANGEDIVIDE);
                tr2.Write(_scanBdProperty.LS9918Data.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                tr2.Write(_scanBdProperty.LS9918Data.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);
                // When no table is returned, the file holds only the header, which ends with '#'.
                if (arrOut != null)
                {
                    // Stops one short of the end so that commas go between entries and not after
                    // the last one. For example, [5,6,7] is written as "5,6,7".
                    for (int i = 0; i < arrOut.Length - 1; i++)
                    {
                        tr2.Write(arrOut[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    tr2.Write(arrOut[arrOut.Length - 1].ToString());
                }
                tr2.Flush();
                tr2.Close();

            }
            catch
            {
                // Closes the listener so the file handle is released, then rethrows with the
                // original stack trace.
                tr2.Flush();
                tr2.Close();
                throw;
            }
        }

        private void UC_Capability_DriverChip9918_Load(object sender, EventArgs e)
        {
            // Loads the parameters and fills the controls. The event that follows tells listeners
            // to read the current capability.
            InitalizaFromDat();
            if (CapValueChanged != null)
                CapValueChanged.Invoke(this, new EventArgs());
        }

        public void InitalizaFromDat()
        {
            bool isnew = false;
            // Reusing the existing calculator keeps its state across repeated initialisation
            // calls.
            if (_ls9918Special == null)
            {
                _ls9918Special = new LS9918SpecialParamterCaculate();
            }
            if (_scanBdProperty == null)//增加此判断
            {
                // With no board property, isnew tells ReadParamaters that no prior data was
                // supplied.
                isnew = true;
            }
            if (_scanBdProperty != null)
            {
                // The calculator starts from a clone of the property's data, so reading parameters
                // does not change the property's object directly.
                _ls9918Special.ls9918Data = (LS9918Data)_scanBdProperty.LS9918Data.Clone();
            }
            _ls9918Special.ReadParamaters(isnew);
            // The board property is only read and updated when one is assigned.
            if (_scanBdProperty != null)
            {
                // GammaValue is stored in tenths. Multiplying by 1.0f forces a float division, so
                // 22 becomes 2.2 and not 2.
                _ls9918Special.GamaValue = _scanBdProperty.GammaValue * 1.0f / 10;
                // The calculator's result is written back as a clone. Without a board property,
                // nothing is written back and the controls below stay unchanged.
                _scanBdProperty.LS9918Data = (LS9918Data)_ls9918Special.ls9918Data.Clone();
            }
            UpdateParamtersUI();
        }
        private void UpdateParamtersUI()
        {
            // While _isChange is true, the edit handlers skip recalculation as controls are set
            // from code. The frame-rate and shift-clock handlers instead push data to the property
            // through GetDataToScanBP.
            _isChange = true;
            if (_scanBdProperty != null && _scanBdProperty.LS9918Data != null && _ls9918Special!=null)
            {
                // The property's data is copied into the calculator again, so both objects hold
                // the same values as those shown.
                _scanBdProperty.LS9918Data.CopyTo(_ls9918Special.ls9918Data);
                textBox_Frame.Text = _scanBdProperty.LS9918Data.FriedFreuquance.ToString();
                textBox_sysClkAndPhase.Text = _scanBdProperty.LS9918Data.SystemClock.ToString();
                textBox_BrightEfficiency.Text = _scanBdProperty.LS9918Data.BrightnessEfficiency.ToString();
                textBox_moveStepLength.Text = _scanBdProperty.LS9918Data.ShiftLenth.ToString();
                textBox_minGama.Text = _scanBdProperty.LS9918Data.GammaStartValue.ToString();
                textBox_MaxGama.Text = _scanBdProperty.LS9918Data.GammaMaxValue.ToString();
                // NumericUpDown throws ArgumentOutOfRangeException for values outside its range.
                // GammaShift must lie in 1..9999, and MaxBrightness in the default range 0..100,
                // since the designer sets no limits for that control.
                textBox_GammaStep.Value = _scanBdProperty.LS9918Data.GammaShift;
                textBox_contrast.Text = _scanBdProperty.LS9918Data.ContrastValue.ToString();
                numericUpDown_maxBrightValue.Value = _scanBdProperty.LS9918Data.MaxBrightness;

                // The list is rebuilt on every refresh. Each value is shown with two decimals.
                comboBox_ShiftClock.Items.Clear();
                int index1 = 0;
                foreach (double value in _scanBdProperty.LS9918Data.ShiftClockList)
                {
                    comboBox_ShiftClock.Items.Add(value.ToString("0.00"));
                }
                // The match compares two-decimal strings, so 12.499 and 12.5 both appear as
                // "12.50" and match the same item. index1 ends as the position of the first match,
                // or as Count when no item matches.
                foreach (double value in _scanBdProperty.LS9918Data.ShiftClockList)
                {
                    if (value.ToString("0.00") == _scanBdProperty.LS9918Data.ShiftClock.ToString("0.00"))
                    {
                        break;
                    }
                    index1 += 1;
                }
                // A value missing from the list selects the last item. An empty list gives index
                // -1, which clears the selection. Setting SelectedIndex fires the change handler,
                // which takes its _isChange branch.
                if (index1 == _scanBdProperty.LS9918Data.ShiftClockList.Count)
                {
                    comboBox_ShiftClock.SelectedIndex = index1 - 1;
                }
                else
                {
                    comboBox_ShiftClock.SelectedIndex = index1;
                }
            
                // The high-number list uses the same scheme: the values are compared as strings,
                // and a missing value falls back to the last item.
                int index2 = 0;
                comboBox_highNumber.Items.Clear();
                foreach (int value in _scanBdProperty.LS9918Data.HighNumberList)
                {
                    comboBox_highNumber.Items.Add(value.ToString());
                }
                foreach (int value in _scanBdProperty.LS9918Data.HighNumberList)
                {
                    if (value.ToString() == _scanBdProperty.LS9918Data.HighNumber.ToString())
                    {
                        break;
                    }
                    index2 += 1;
                }
                if (index2 == _scanBdProperty.LS9918Data.HighNumberList.Count)
                {
                    comboBox_highNumber.SelectedIndex = index2 - 1;
                }
                else
                {
                    comboBox_highNumber.SelectedIndex = index2;
                }

                // The start refresh-rate list also falls back to its last item when the stored
                // rate is not listed.
                comboBox_StartRefresh.Items.Clear();
                int index3 = 0;
                foreach (int value in _scanBdProperty.LS9918Data.StarRefreshRateList)
                {
                    comboBox_StartRefresh.Items.Add(value.ToString());
                }
                foreach (int value in _scanBdProperty.LS9918Data.StarRefreshRateList)
                {
                    if (value.ToString() == _scanBdProperty.LS9918Data.StarRefreshRate.ToString())
                    {
                        break;
                    }
                    index3 += 1;
                }
                if (index3 == _scanBdProperty.LS9918Data.StarRefreshRateList.Count)
                {
                    comboBox_StartRefresh.SelectedIndex = index3 - 1;
                }
                else
                {
                    comboBox_StartRefresh.SelectedIndex = index3;
                }

                // The maximum refresh-rate list also falls back to its last item when the stored
                // rate is not listed.
                comboBox_MaxRefresh.Items.Clear();
                int index4 = 0;
                foreach (int value in _scanBdProperty.LS9918Data.MaxRefreshRateList)
                {
                    comboBox_MaxRefresh.Items.Add(value.ToString());
                }
                foreach (int value in _scanBdProperty.LS9918Data.MaxRefreshRateList)
                {
                    if (value.ToString() == _scanBdProperty.LS9918Data.MaxRefreshRate.ToString())
                    {
                        break;
                    }
                    index4 += 1;
                }
                if (index4 == _scanBdProperty.LS9918Data.MaxRefreshRateList.Count)
                {
                    comboBox_MaxRefresh.SelectedIndex = index4 - 1;
                }
                else
                {
                    comboBox_MaxRefresh.SelectedIndex = index4;
                }
            }
            // Cleared only at the end, so every control assignment above runs with the handlers
            // suppressed.
            _isChange = false;
        }


        #region implement public interface

        public virtual void UpdateCapability()
        {
            // The capability needs both the board property and the sender's field rate. If either
            // is missing, the old capability stays in place and no event is raised.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _scanBdCapability = new ScannerCapability9918();
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        public virtual void UpdateParameters()
        {
            // The controls are refreshed first, which can push data into the property through
            // GetDataToScanBP. The capability is then built from that updated property.
            UpdateParamtersUI();
            UpdateCapability();

            // These two calls show or hide the EL9800/D7266 and TYPE5958 controls. The first reads
            // the board property without a null check.
            UpData2012DecodeUIShow();                 //2012解码芯片参数显示
            Update2018DecodeUIShow();                 //2018解码芯片参数显示
        }
        #endregion implement public interface

        /// <summary>
        /// 更新9739解码芯片UI显示
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // The two 9739 panels are visible only for the TYPE9739 decoder. The designer limits
            // are 0..10 for the line-blank voltage and 0..31 for each start-scan value.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.TYPE9739)
            {
                panel_9739Decode.Visible = true;
                panel_9739LineVoltage.Visible = true;

                if (_scanBdProperty.LineBlankVoltage >= numericUpDown_LineBlankVoltage.Minimum && _scanBdProperty.LineBlankVoltage <= numericUpDown_LineBlankVoltage.Maximum)
                {
                    numericUpDown_LineBlankVoltage.Value = _scanBdProperty.LineBlankVoltage;
                }
                else
                {
                    // An out-of-range value falls back to Minimum. Setting Value fires the
                    // ValueChanged handler, so the clamped value is written back into the
                    // property. For example, a StartScan1 of 40 becomes 0.
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }

                if (_scanBdProperty.StartScan1 >= numericUpDown_StartScan1.Minimum && _scanBdProperty.StartScan1 <= numericUpDown_StartScan1.Maximum)
                {
                    numericUpDown_StartScan1.Value = _scanBdProperty.StartScan1;
                }
                else
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }

                if (_scanBdProperty.StartScan2 >= numericUpDown_StartScan2.Minimum && _scanBdProperty.StartScan2 <= numericUpDown_StartScan2.Maximum)
                {
                    numericUpDown_StartScan2.Value = _scanBdProperty.StartScan2;
                }
                else
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
            }
            else
            {
                panel_9739Decode.Visible = false;
                panel_9739LineVoltage.Visible = false;
            }
        }

        /// <summary>
        /// 更新2012控制器UI显示
        /// </summary>
        private void UpData2012DecodeUIShow()
        {
            // For EL9800, both elimination controls are shown. Stored values outside 0..3 are not
            // applied, so the control keeps its previous value.
            if(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EL9800)
            {
                label_EliminateMode.Visible = true;
                label_EliminatePotential.Visible = true;
                numericUpDown_EliminateMode.Visible = true;
                numericUpDown_EliminatePotential.Visible = true;

                if (_scanBdProperty.EliminateMode <= numericUpDown_EliminateMode.Maximum && _scanBdProperty.EliminateMode >= numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = _scanBdProperty.EliminateMode;
                }

                if (_scanBdProperty.EliminatePotential <= numericUpDown_EliminatePotential.Maximum && _scanBdProperty.EliminatePotential >= numericUpDown_EliminatePotential.Minimum)
                {
                    numericUpDown_EliminatePotential.Value = _scanBdProperty.EliminatePotential;
                }
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.TYPED7266)
            {
                numericUpDown_EliminatePotential.Visible = false;
                label_EliminatePotential.Visible = false;
                numericUpDown_EliminateMode.Visible = true;
                label_EliminateMode.Visible = true;

                // D7266 shows only the mode control, with its range set to 0..3. The potential
                // control is hidden.
                numericUpDown_EliminateMode.Minimum = decimal.Zero;
                numericUpDown_EliminateMode.Maximum = 3;
                if (_scanBdProperty.EliminateMode <= numericUpDown_EliminateMode.Maximum && _scanBdProperty.EliminateMode >= numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = _scanBdProperty.EliminateMode;
                }
            }
            else
            {
                // Other decoders hide all four elimination controls.
                label_EliminateMode.Visible = false;
                label_EliminatePotential.Visible = false;
                numericUpDown_EliminateMode.Visible = false;
                numericUpDown_EliminatePotential.Visible = false;
            }
        }

        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            // Runs for changes made from code as well as by the user. It has no _isChange guard,
            // so every value set here reaches the property.
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// 初始化D7266消影模式
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if (_scanBdProperty != null)
            {
                //首先清空列表显示框和映射表
                this.comboBox_EliminationMode.Items.Clear();
                // The map is static, so clearing and refilling it affects every instance of this
                // control.
                UC_Capability_DriverChip9918.stc_EliminationModeMap.Clear();

                //如果是D7266芯片
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.TYPED7266)
                {
                    //显示消影模式
                    this.label_EliminationMode.Visible = true;
                    this.comboBox_EliminationMode.Visible = true;

                    //把消隐模式加入列表和映射表中
                    for (int i = 1; i <= 4; i++)
                    {
                        // Maps UI choice i to a chip value: choice 1 maps to 1, and choices 2 to 4
                        // map to i+2. That gives the pairs "1"→1, "2"→4, "3"→5 and "4"→6.
                        byte byte6501_6505Mode = (byte)(i + 2);
                        string strMode = i.ToString();
                        if (1 == i)
                        {
                            byte6501_6505Mode = (byte)i;
                        }

                        // Skips a chip value already in the map. The four values produced are
                        // distinct, so all four choices are added.
                        bool isExist = false;
                        foreach (EliminationModeMapTable struModeMap in UC_Capability_DriverChip9918.stc_EliminationModeMap)
                        {
                            if (struModeMap.Value == byte6501_6505Mode)
                            {
                                isExist = true;
                                break;
                            }
                        }

                        if (!isExist)
                        {
                            comboBox_EliminationMode.Items.Add(strMode);

                            EliminationModeMapTable struModeMap = new EliminationModeMapTable();
                            struModeMap.Value = byte6501_6505Mode;
                            struModeMap.UIValue = strMode;
                            UC_Capability_DriverChip9918.stc_EliminationModeMap.Add(struModeMap);
                        }
                    }

                    UpdateD7266EliminationMode();
                }
                else //不是D7266芯片隐藏消影模式
                {
                    this.label_EliminationMode.Visible = false;
                    this.comboBox_EliminationMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// 更新D7266消影模式
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            // Set so that selecting from code does not write back through the selection handler.
            _isChange = true;
            if (_scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    // Looks up the stored chip value to find its UI text. For example, an
                    // EliminateMode of 5 shows "3".
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    // An unmapped value selects the first entry, "1".
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            _isChange = false;
        }

        /// <summary>
        /// 消隐模式发生改变
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only user selections are applied. Selections made from code while _isChange is set
            // are ignored.
            if (!_isChange)
            {
                try
                {
                    //当在控件的创建期间而不进行选择下拉时，不做任何处理
                    if (-1 == comboBox_EliminationMode.SelectedIndex)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        String strEliminationMode = comboBox_EliminationMode.Text;
                        // Reverse lookup from UI text to chip value. For example, "4" stores 6 in
                        // EliminateMode.
                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            if (stc_EliminationModeMap[i].UIValue == strEliminationMode)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown, so the event handler never propagates
                    // an exception to the form.
                    SystemLogCtrl.Error(ex.ToString());
                }
            }
        }

            /// <summary>
        /// 更新2018解码芯片UI显示
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            // The shadow-elimination controls are shown only for the TYPE5958 decoder.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.TYPE5958)
            {
                label_ShadowEliminationEnhanced.Visible = true;
                checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                label_ShadowEliminationPotentialLevel.Visible = true;
                numericUpDown_ShadowEliminationPotentialLevel.Visible = true;
                label_ValueRange.Visible = true;

                 checkBox_ShadowEliminationEnhancedEnable.Checked = _scanBdProperty.ShadowEliminationEnhancedEnable;
                 // Clamps to the designer range 0..7, so a stored 9 shows as 7. Setting Checked
                 // and Value fires their handlers, which write the shown values back into the
                 // property.
                 if (_scanBdProperty.ShadowEliminationPotentialLevel < numericUpDown_ShadowEliminationPotentialLevel.Minimum)
                 {
                     numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Minimum;
                 }
                 else if (_scanBdProperty.ShadowEliminationPotentialLevel > numericUpDown_ShadowEliminationPotentialLevel.Maximum)
                 {
                     numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                 }
                 else
                 {
                     numericUpDown_ShadowEliminationPotentialLevel.Value = _scanBdProperty.ShadowEliminationPotentialLevel;
                 }
            }
            else
            {
                label_ShadowEliminationEnhanced.Visible = false;
                checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                label_ShadowEliminationPotentialLevel.Visible = false;
                numericUpDown_ShadowEliminationPotentialLevel.Visible = false;
                label_ValueRange.Visible = false;
            }
        }

        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            // Empty text returns before either branch, so clearing the box never pushes data.
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (_isChange == true || _ls9918Special == null)
            {
                // During a refresh, the recalculated data is pushed into the board and sender
                // properties instead of being recalculated again.
                if (_ls9918Special != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
                return;
            }
            // Field rates below 30 are ignored, and the previous value stays in force. Non-numeric
            // text is ignored as well.
            int frameValue;
            if (int.TryParse(textBox_Frame.Text, out frameValue) && frameValue >= 30)
            {
                _ls9918Special.ls9918Data.FriedFreuquance = frameValue;
                // The calculator recalculates values that depend on the field frequency.
                // UpdataParam then copies the result into the property and refreshes the controls.
                _ls9918Special.UpdateFieldFrequency(frameValue);
                UpdataParam();
            }
        }

        private void GetDataToScanBP()
        {
            // Maps the calculator's results onto the scan board and sender fields that the
            // capability calculation reads.
            _scanBdProperty.RefNumPerVs = _ls9918Special.ls9918Data.Factor;
            _scanBdProperty.SubFields = _ls9918Special.ls9918Data.SubFrameNum;
            _senderProperty.FieldRate = _ls9918Special.ls9918Data.FriedFreuquance;
            _scanBdProperty.StandardLedModuleProp.ScanType = (ScanType)_ls9918Special.ls9918Data.ScanType;
            _scanBdProperty.DclkUnitCycle = (byte)_ls9918Special.ls9918Data.FrequenceDivsion;
            byte tb = (byte)_ls9918Special.ls9918Data.BitsNum;
            // Every sub-field entry gets the same bit count. The byte cast is unchecked, so only
            // the low 8 bits are kept: 260 would become 4.
            byte[] subFieldTable = new byte[] { tb, tb, tb, tb, tb, tb, tb, tb };
            _scanBdProperty.SubFieldPart = subFieldTable;
            _scanBdProperty.ShiftUnitNum = _ls9918Special.ls9918Data.ShiftLenth;
            // Rebuilds the capability from the updated properties and raises CapValueChanged.
            UpdateCapability();
        }

        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
            // Empty or non-numeric text is ignored.
            int clkValue;
            if (!int.TryParse(textBox_sysClkAndPhase.Text, out clkValue))
            {
                return;
            }
            // The value is stored and then passed to the clock-specific update, before the full
            // recalculation.
            _ls9918Special.ls9918Data.SystemClock = clkValue;
            _ls9918Special.UpdateSystemClock(clkValue);
            UpdataParam();
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the frame-rate handler, this pushes data to the properties during a refresh.
            // The controls are refilled on every recalculation, so this runs each time.
            if (_isChange == true || _ls9918Special == null)
            {
                if (_ls9918Special != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
                return;
            }
            _ls9918Special.ls9918Data.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
            _ls9918Special.UpdateShiftClock(Convert.ToDouble(comboBox_ShiftClock.SelectedItem));
            UpdataParam();
        }

        private void textBox_moveStepLength_TextChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
            if (textBox_moveStepLength.Text == "")
            {
                return;
            }
            // Non-numeric text makes Convert.ToInt32 throw FormatException.
            int value = Convert.ToInt32(textBox_moveStepLength.Text);
            // Only multiples of 16 from 16 to 512 are accepted: 48 is applied, while 50 and 528
            // are ignored.
            if (value <= 512 && value >= 16 && value % 16 == 0)
            {
                _ls9918Special.ls9918Data.ShiftLenth = Convert.ToInt32(textBox_moveStepLength.Text);
                _ls9918Special.UpdateShiftLength(Convert.ToInt32(textBox_moveStepLength.Text));
                UpdataParam();
            }
        }

        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
            if (textBox_minGama.Text == "")
            {
                return;
            }
            // No range check is made here. The value is passed straight to the calculator's
            // start-value update.
            _ls9918Special.ls9918Data.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _ls9918Special.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
            UpdataParam();

        }

        private void UpdataParam()
        {
            // Recalculates the dependent values, copies them into the property and then redraws
            // every control. The redraw can replace what the user just typed with the recalculated
            // value.
            _ls9918Special.Initailize();
            _ls9918Special.ls9918Data.CopyTo(_scanBdProperty.LS9918Data);
            UpdateParamtersUI();
        }

        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
            // The control's range of 1..9999 keeps the conversion to int within bounds.
            _ls9918Special.ls9918Data.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _ls9918Special.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));
            UpdataParam();
        }

        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
             // The maximum-brightness value is written into MaxBrightness, and UpdateMaxBright
             // receives the same number.
             _ls9918Special.ls9918Data.MaxBrightness = (int)numericUpDown_maxBrightValue.Value;
            _ls9918Special.UpdateMaxBright((int)numericUpDown_maxBrightValue.Value);
            UpdataParam();
        }

        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
            // The combo items are strings, so the selection is converted back to an int before it
            // is applied.
            int value = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);
            _ls9918Special.ls9918Data.StarRefreshRate = value;
            _ls9918Special.UpdateStartRefresh(value);
            UpdataParam();
        }

        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
            int value = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            _ls9918Special.ls9918Data.MaxRefreshRate = value;
            _ls9918Special.UpdateMaxRefresh(value);
            UpdataParam();
        }

        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange == true || _ls9918Special == null)
            {
                return;
            }
            int value = Convert.ToInt32(comboBox_highNumber.SelectedItem);
            _ls9918Special.ls9918Data.HighNumber = value;
            _ls9918Special.UpdateHighNumber(value);
            UpdataParam();
        }

        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                // Written straight to the property without recalculation, since the calculator
                // does not take part in this setting.
                _scanBdProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
        }

        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                // The designer range 0..7 fits in a byte, so the cast keeps the value.
                _scanBdProperty.ShadowEliminationPotentialLevel = (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
        }

        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The control's range of 0..10 fits in a byte. No recalculation follows.
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }

        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Start-scan values are limited to 0..31 by the control and stored directly.
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }
    }
}
