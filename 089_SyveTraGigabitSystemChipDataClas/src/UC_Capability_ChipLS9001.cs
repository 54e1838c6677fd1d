/*
 * Edits the performance parameters of one chip type (DCLK shift clock, maximum refresh rate and IC
 * count) on a working copy of the scan board's chip property. Setting ScanBdProperty or
 * SenderProperty calls UpdateParameters, which clones and reads the chip property, fills the
 * controls, recomputes the capability and raises CapValueChanged. User edits reach the working
 * copy through the When* handlers. A shift clock change also resets the gamma defaults and pushes
 * timing fields into the scan board property. SaveParameter copies the working copy back, fills
 * the colour gamma tables and writes a gamma file.
 */
using System;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class UC_Capability_ChipLS9001 : UC_Capability_Base, ICapabilityUserControl
    {

        /// <summary>
        /// True only inside UpdateParameters and OpCapValueChanged. UpdateCapability syncs field
        /// frequency and 3D state into extendProperty only while it is set.
        /// </summary>
        private bool _isIntialUI = false;
        /// <summary>
        /// Set by UpdateParamtersUI while it refills the controls, so the selection handlers don't
        /// write the refill back as a user choice.
        /// </summary>
        private bool _isChange = false;
        /// <summary>
        /// Created in Initialization. Its ScanBdCap is what ScanBdCapability returns and what
        /// UpdateCapability recomputes.
        /// </summary>
        private ChipLS9001Info chipInfo;
        /// <summary>
        /// Working copy of the chip property. InitializationFromData replaces it with a clone, so
        /// edits reach the scan board's own object only when SaveParameter copies them back.
        /// </summary>
        private ChipLS9001ExtendProperty extendProperty;

        private ScanBoardProperty scanBoardProperty;
        private SenderProperty senderProperty;
        private ClockAndPhaseValue clkAndPhase;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_PerformanceParameter;
        private Label label_ShiftClock;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_MHZ36;
        private Label label_MaxRefresh;
        private Label llabel_MaxRefreshUnit;
        private ComboBoxWithTooltip comboBox_MaxRefresh;
        private Label label_ICNum;
        private NumericUpDown numericUpDown_ICNumTotal;
        private Label label_BrightEfficiency50;
        private NumericUpDown numericUpDown_ICNumPerLine;
        private Label lb_BrightEcyValue;

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first because AddEventHandlers subscribes to the controls
        /// it creates.
        /// </summary>
        public UC_Capability_ChipLS9001()
        {
            InitializeComponent();
            Initialization();
        }

        private void AddEventHandlers()
        {
            Load += (s, e) => { OpCapValueChanged(); };
            comboBox_ShiftClock.SelectedIndexChanged += (s, e) =>
            {
                WhenCBShiftClockSelectedIndexChanged();
            };
            comboBox_MaxRefresh.SelectedIndexChanged += (s, e) =>
            {
                WhenCBMaxRefershSelectedIndexChanged();
            };

            this.numericUpDown_ICNumTotal.ValueChanged += (s, e) =>
            {
                // The strings "Total" and "PerLine" must match the branches in WhenICNumChanged,
                // or the change is ignored.
                WhenICNumChanged("Total", (int)numericUpDown_ICNumTotal.Value); ;
            };
            this.numericUpDown_ICNumPerLine.ValueChanged += (s, e) =>
            {
                WhenICNumChanged("PerLine", (int)numericUpDown_ICNumPerLine.Value);
            };
        }
        #endregion

        #region ICapabilityUserControl 成员
        /// <summary>
        /// Holds values as of the last UpdateCapability call.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return chipInfo.ScanBdCap; }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return scanBoardProperty;
            }
            set
            {
                scanBoardProperty = value;
                // The chip property becomes the working copy only when it has the LS9001 type.
                // Otherwise the previous extendProperty is kept.
                if (scanBoardProperty.ChipPropey is ChipLS9001ExtendProperty)
                {
                    extendProperty = scanBoardProperty.ChipPropey as ChipLS9001ExtendProperty;
                }
                // UpdateParameters at once swaps the object just taken for a clone.
                UpdateParameters();
            }
        }

        public SenderProperty SenderProperty
        {
            get
            {
                return senderProperty;
            }
            set
            {
                senderProperty = value;
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            get
            {
                return clkAndPhase;
            }
            set
            {
                clkAndPhase = value;
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid();
            }
        }

        /// <summary>
        /// Raised by UpdateCapability and once when the control loads.
        /// </summary>
        public event EventHandler CapValueChanged;
        #endregion

        #region 接口方法
        public void SaveParameter()
        {
            // With no working copy nothing is saved, including the gamma file.
            if (extendProperty == null)
            {
                return;
            }
            extendProperty.ScanType = (int)scanBoardProperty.StandardLedModuleProp.ScanType;
            // Recomputes the derived values before CopyTo, so the scan board's chip property
            // receives them.
            extendProperty.UpdateParamaters(false);

            extendProperty.CopyTo(scanBoardProperty.ChipPropey as ChipLS9001ExtendProperty);

            // The same single table goes into the red, green and blue tables, but only when
            // GammaValue is neither 0xff nor 0xfe. The gamma file below is written in every case.
            if (scanBoardProperty.GammaValue != 0xff && scanBoardProperty.GammaValue != 0xfe)
            {
                Array.Copy(extendProperty.GammaTable, 0, scanBoardProperty.RedGammaTable, 0, extendProperty.GammaTable.Length);
                Array.Copy(extendProperty.GammaTable, 0, scanBoardProperty.GreenGammaTable, 0, extendProperty.GammaTable.Length);
                Array.Copy(extendProperty.GammaTable, 0, scanBoardProperty.BlueGammaTable, 0, extendProperty.GammaTable.Length);
            }

            SaveGammaTable();
        }

        public void UpdateCapability()
        {
            // Without both properties nothing is recomputed and no event is raised.
            if (scanBoardProperty != null && senderProperty != null)
            {
                chipInfo.ScanBdCap.UpdateParameters(scanBoardProperty, senderProperty.FieldRate);

                if (extendProperty != null && _isIntialUI)
                {
                    if (extendProperty.FriedFreuquance != (int)senderProperty.FieldRate)
                    {
                        extendProperty.UpdateFieldFrequency((int)senderProperty.FieldRate);
                        UpdateMaxRefresh(extendProperty);
                    }
                    // 3D on maps to Value3D -1 and off to 0. For example, with Is3DEnable true and
                    // Value3D 0, the test is false != true, so UpDate3DParam(-1) is called.
                    if ((extendProperty.Value3D == -1) != senderProperty.Is3DEnable)
                    {
                        extendProperty.UpDate3DParam(senderProperty.Is3DEnable ? -1 : 0);
                    }
                }

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// The controls are reloaded from data before the capability is recomputed, so
        /// UpdateCapability sees the fresh working copy while _isIntialUI is true.
        /// </summary>
        public void UpdateParameters()
        {
            _isIntialUI = true;
            InitializationFromData();

            UpdateCapability();
            _isIntialUI = false;
        }
        #endregion

        #region 函数
        private void Initialization()
        {
            ChipType = (ChipType)348;
            chipInfo = new ChipLS9001Info();

            this.DoubleBuffered = true;
            AddEventHandlers();
        }

        /// <summary>
        /// Takes the default gamma start and shift for the current clock and stores each both as a
        /// property and through its update method.
        /// </summary>
        private void UpdateGammaParam()
        {
            int gammaDefaultStartValue;
            int gammaDefaultShiftValue;

            extendProperty.GetGammaDefaultClock(out gammaDefaultStartValue, out gammaDefaultShiftValue);
            extendProperty.GammaStartValue = gammaDefaultStartValue;
            extendProperty.UpdateGammaStartValue(gammaDefaultStartValue);
            extendProperty.GammaShift = gammaDefaultShiftValue;
            extendProperty.UpdateGammaLengthValue(gammaDefaultShiftValue);
        }

        /// <summary>
        /// Pushes timing from the working copy into the scan board property with one subfield whose
        /// first part is fixed at 16, then recomputes the capability.
        /// </summary>
        private void GetDataToScanBP()
        {

            scanBoardProperty.RefNumPerVs = extendProperty.Factor;
            scanBoardProperty.SubFields = 1;
            scanBoardProperty.DclkUnitCycle = (byte)extendProperty.FrequenceDivsion;
            scanBoardProperty.SubFieldPart[0] = 16;
            scanBoardProperty.ShiftUnitNum = extendProperty.ShiftLenth;

            UpdateCapability();
        }

        /// <summary>
        /// 刷新最高刷新率列表
        /// </summary>
        /// <param name="lsData"></param>
        private void UpdateMaxRefresh(ChipLS9001ExtendProperty lsData)
        {
            // Refills the list and selects the entry equal to MaxRefreshRate, or the last entry if
            // none matches. For example, list {60,120,240} with rate 300 ends the loop at 3 ==
            // Count, so index 2 is selected. An empty list gives index -1, which clears the
            // selection. _isChange is not set here, so the new selection fires the max refresh
            // handler, which writes it back into the working copy.
            try
            {
                if (lsData == null)
                {
                    return;
                }
                int selectedEle = 0;

                comboBox_MaxRefresh.Items.Clear();
                foreach (int maxRefresh in lsData.MaxRefreshRateList)
                {
                    comboBox_MaxRefresh.Items.Add(maxRefresh.ToString());
                }

                foreach (int maxRefresh in lsData.MaxRefreshRateList)
                {
                    if (maxRefresh.ToString() == lsData.MaxRefreshRate.ToString())
                    {
                        break;
                    }
                    selectedEle++;
                }
                //判断是否超出最高刷新率
                if (selectedEle == lsData.MaxRefreshRateList.Count)
                {
                    comboBox_MaxRefresh.SelectedIndex = selectedEle - 1;
                }
                else
                {
                    comboBox_MaxRefresh.SelectedIndex = selectedEle;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Needs both properties. The clone keeps edits separate from the scan board until
        /// SaveParameter.
        /// </summary>
        private void InitializationFromData()
        {
            if (extendProperty == null || scanBoardProperty == null)
            {
                return;
            }

            extendProperty = (ChipLS9001ExtendProperty)((scanBoardProperty.ChipPropey as ChipLS9001ExtendProperty).Clone());

            extendProperty.ReadParamaters(false, scanBoardProperty.StandardLedModuleProp.DecType);
            UpdateParamtersUI(extendProperty);

            // The scan board stores gamma times ten, so 28 becomes 2.8.
            extendProperty.GammaValue = scanBoardProperty.GammaValue / 10f;
        }

        private bool IsVaildProperties
        { get { return scanBoardProperty != null && extendProperty != null; } }

        /// <summary>
        /// Deletes and rewrites the gamma file in the config folder. The file holds the raw
        /// GammaValue and "*", then 0, 255, the start value and the max value each followed by "#",
        /// then the table joined by commas. For example, GammaValue 28, start 3, max 100 and table
        /// {1,2} give 28*0#255#3#100#1,2.
        /// </summary>
        private void SaveGammaTable()
        {
            string fileName = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            File.Delete(fileName);
            TextWriterTraceListener tw = new TextWriterTraceListener(fileName, "GammaValueFile");
            tw.Flush();
            try
            {
                // The table is built from the divided gamma, while the header line below writes
                // the raw stored value.
                int[] tableGamma = extendProperty.GetNewGammaTable(scanBoardProperty.GammaValue / 10f,
                    extendProperty.GammaStartValue, extendProperty.GammaShift, extendProperty.GammaMaxValue, 0);

                tw.Write(scanBoardProperty.GammaValue.ToString() + "*");
                tw.Write(0.ToString() + "#");
                tw.Write(0xff.ToString() + "#");
                tw.Write(extendProperty.GammaStartValue.ToString() + "#");
                tw.Write(extendProperty.GammaMaxValue.ToString() + "#");
                if (tableGamma != null)
                {
                    for (int i = 0; i < tableGamma.Length - 1; i++)
                    {
                        tw.Write(tableGamma[i].ToString() + ",");
                    }
                    // The last element is written without a trailing comma.
                    tw.Write(tableGamma[tableGamma.Length - 1].ToString());
                }

                tw.Flush();
                tw.Close();

            }
            catch
            {
                tw.Flush();
                tw.Close();
            }
        }

        /// <summary>
        /// The combo boxes are refilled only when both properties exist. The current value is
        /// matched by its "f4" string (12.5 becomes "12.5000"), and index 0 is used when it isn't
        /// in the list. The brightness label and the IC fields are updated in every case. The
        /// parameter shadows the field of the same name.
        /// </summary>
        private void UpdateParamtersUI(ChipLS9001ExtendProperty extendProperty)
        {
            try
            {
                _isChange = true;
                if (IsVaildProperties == true)
                {
                    comboBox_ShiftClock.Items.Clear();
                    int selectedEle = 0;
                    foreach (double shiftClkValue in extendProperty.ShiftClockList)
                    {
                        comboBox_ShiftClock.Items.Add(shiftClkValue.ToString("f4"));
                    }
                    string shiftClkValueString = extendProperty.ShiftClock.ToString("f4");
                    selectedEle =
                        comboBox_ShiftClock.Items.IndexOf(shiftClkValueString);
                    comboBox_ShiftClock.SelectedIndex =
                        selectedEle >= 0 ? selectedEle : 0;

                    comboBox_MaxRefresh.Items.Clear();
                    foreach (int maxRefresh in extendProperty.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add(maxRefresh.ToString());
                    }

                    string maxRefreshString = extendProperty.MaxRefreshRate.ToString();
                    selectedEle =
                        comboBox_MaxRefresh.Items.IndexOf(maxRefreshString);
                    comboBox_MaxRefresh.SelectedIndex =
                        selectedEle >= 0 ? selectedEle : 0;
                }
                lb_BrightEcyValue.Text = extendProperty.BrightnessEfficiency.ToString() + "%";
                SetNumericUpDownControlValue(numericUpDown_ICNumPerLine, extendProperty.ICNumPerLine);
                SetNumericUpDownControlValue(numericUpDown_ICNumTotal, extendProperty.ICNumber);
                _isChange = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
        #endregion

        #region 事件
        /// <summary>
        /// Raises CapValueChanged with _isIntialUI set, for the Load event.
        /// </summary>
        private void OpCapValueChanged()
        {
            _isIntialUI = true;
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
            _isIntialUI = false;
        }


        private void WhenCBShiftClockSelectedIndexChanged()
        {
            try
            {
                // During a refill, or with no working copy, the selection isn't stored, but timing
                // is still pushed to the scan board when all properties are present.
                if (_isChange || extendProperty == null)
                {
                    if (IsVaildProperties && senderProperty != null)
                    { GetDataToScanBP(); }
                    return;
                }
                extendProperty.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
                extendProperty.UpdateShiftClock(extendProperty.ShiftClock);
                // Gamma start and shift are reset to the new clock's defaults, which discards any
                // earlier gamma settings.
                UpdateGammaParam();
                if (IsVaildProperties && senderProperty != null)
                { GetDataToScanBP(); }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }


        /// <summary>
        /// Ignored during a refill. Otherwise the selected text is parsed as an int and stored both
        /// as the property and through UpdateMaxRefresh.
        /// </summary>
        private void WhenCBMaxRefershSelectedIndexChanged()
        {
            if (_isChange || extendProperty == null)
            {
                return;
            }
            int tempMaxFreshValue = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            extendProperty.MaxRefreshRate = tempMaxFreshValue;
            extendProperty.UpdateMaxRefresh(tempMaxFreshValue);
        }

        private void WhenICNumChanged(string srcName, int value)
        {
            if (!IsVaildProperties)
            {
                return;
            }
            // The per-line count only updates the working copy. A total change also redraws every
            // control from the working copy after SetICNumber.
            if (srcName == "PerLine")
            {
                extendProperty.ICNumPerLine = value;
                extendProperty.SetPerLineICNumber(value);
            }
            else if (srcName == "Total")
            {
                extendProperty.ICNumber = value;
                extendProperty.SetICNumber(value);
                UpdateParamtersUI(extendProperty);
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both IC fields are limited to 1..1024, and the per-line field is hidden, so only the
        /// total is editable on screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.numericUpDown_ICNumPerLine = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ICNumTotal = new System.Windows.Forms.NumericUpDown();
            this.label_ICNum = new System.Windows.Forms.Label();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.label_MaxRefresh = new System.Windows.Forms.Label();
            this.llabel_MaxRefreshUnit = new System.Windows.Forms.Label();
            this.comboBox_MaxRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumPerLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ICNumPerLine);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ICNumTotal);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ICNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MHZ36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.llabel_MaxRefreshUnit);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_MaxRefresh);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 10);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(606, 213);
            this.groupBox_PerformanceParameter.TabIndex = 339;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(127, 121);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 449;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(14, 117);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(100, 20);
            this.label_BrightEfficiency50.TabIndex = 447;
            this.label_BrightEfficiency50.Text = "亮度有效率";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ICNumPerLine
            // 
            this.numericUpDown_ICNumPerLine.Location = new System.Drawing.Point(210, 51);
            this.numericUpDown_ICNumPerLine.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_ICNumPerLine.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ICNumPerLine.Name = "numericUpDown_ICNumPerLine";
            this.numericUpDown_ICNumPerLine.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ICNumPerLine.TabIndex = 446;
            this.numericUpDown_ICNumPerLine.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ICNumPerLine.Visible = false;
            // 
            // numericUpDown_ICNumTotal
            // 
            this.numericUpDown_ICNumTotal.Location = new System.Drawing.Point(129, 51);
            this.numericUpDown_ICNumTotal.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_ICNumTotal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ICNumTotal.Name = "numericUpDown_ICNumTotal";
            this.numericUpDown_ICNumTotal.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ICNumTotal.TabIndex = 445;
            this.numericUpDown_ICNumTotal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ICNum
            // 
            this.label_ICNum.AutoEllipsis = true;
            this.label_ICNum.Location = new System.Drawing.Point(13, 49);
            this.label_ICNum.Name = "label_ICNum";
            this.label_ICNum.Size = new System.Drawing.Size(100, 20);
            this.label_ICNum.TabIndex = 307;
            this.label_ICNum.Text = "IC数:";
            this.label_ICNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(129, 18);
            this.comboBox_ShiftClock.MaxDropDownItems = 60;
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(107, 20);
            this.comboBox_ShiftClock.TabIndex = 273;
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(244, 21);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 15);
            this.label_MHZ36.TabIndex = 275;
            this.label_MHZ36.Text = "MHz";
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.AutoEllipsis = true;
            this.label_MaxRefresh.Location = new System.Drawing.Point(14, 83);
            this.label_MaxRefresh.Name = "label_MaxRefresh";
            this.label_MaxRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_MaxRefresh.TabIndex = 276;
            this.label_MaxRefresh.Text = "最高刷新率:";
            this.label_MaxRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llabel_MaxRefreshUnit
            // 
            this.llabel_MaxRefreshUnit.AutoEllipsis = true;
            this.llabel_MaxRefreshUnit.Location = new System.Drawing.Point(243, 84);
            this.llabel_MaxRefreshUnit.Name = "llabel_MaxRefreshUnit";
            this.llabel_MaxRefreshUnit.Size = new System.Drawing.Size(33, 20);
            this.llabel_MaxRefreshUnit.TabIndex = 280;
            this.llabel_MaxRefreshUnit.Text = "Hz";
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRefresh.FormattingEnabled = true;
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(129, 84);
            this.comboBox_MaxRefresh.MaxDropDownItems = 60;
            this.comboBox_MaxRefresh.Name = "comboBox_MaxRefresh";
            this.comboBox_MaxRefresh.Size = new System.Drawing.Size(107, 20);
            this.comboBox_MaxRefresh.TabIndex = 306;
            // 
            // UC_Capability_ChipLS9001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Name = "UC_Capability_ChipLS9001";
            this.Size = new System.Drawing.Size(629, 232);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumPerLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumTotal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region ICapabilityUserControl 成员


        /// <summary>
        /// Explicit interface member that forwards to the base class property.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #endregion
    }
}
