/*
 * A WinForms control edits the data clock, gray clock and refresh settings of a scan board for one
 * chip type and shows the performance figures that follow from them. Both ScanBdProperty and
 * SenderProperty must be set before anything is computed, and each setter reruns UpdateParameters.
 * UpdateParameters rebuilds the item lists, then copies stored values into the controls while
 * _bInitControl is set. User edits go through Save methods, which write into the ScanBoardProperty
 * and its chip extended property, then through UpdateCapability. UpdateCapability derives the GCLK
 * frequency, refresh rate, brightness efficiency and validity flags, and raises CapValueChanged.
 * An embedded decode control holds the same ScanBoardProperty and is refreshed alongside.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class UC_Capability_ChipsCFD955C : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Built once in the constructor; its ScanBdCap turns the edited property into the figures
        /// shown, such as BrightEfficiency.
        /// </summary>
        private readonly ChipCFD955CInfo _chipInfo;
        /// <summary>
        /// Set while Update methods push stored values into the controls, so that the selection
        /// events they trigger do not write back through SaveShiftClock, SavePhase, SaveOccupy or
        /// the PLL saves.
        /// </summary>
        private bool _bInitControl;

        #region Element Fields

        /// <summary>
        /// Static, so every instance of this control shares one list. It maps each DCLK unit cycle
        /// to the one-decimal MHz value shown in comboBox_ShiftClock; InitDataClockControl fills it
        /// and UpdateShiftClock and SaveShiftClock search it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();


        // 扫描板属性.
        private ScanBoardProperty _scanBdProperty;
        // 发送盒属性.
        private SenderProperty _senderProperty;
        #endregion

        /// <summary>
        /// Exposes the chip's capability object through the interface; UpdateCapability refreshes
        /// it before each CapValueChanged.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability => _chipInfo.ScanBdCap;

        /// <summary>
        /// Explicit cast: a null ScanBdCap gives null, which UpdateCapability and SaveDateToReg
        /// check before reading TotalGclkUnitNumPerScan.
        /// </summary>
        private ChipCFD955CScannerCapability _scanBdCapability => (ChipCFD955CScannerCapability)_chipInfo.ScanBdCap;
        # region Element Properties

        /// <summary>
        /// The setter gives a missing ChipPropey a fresh extended property before anything casts
        /// it, hands the same object to the decode control, then refreshes every control.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return this._scanBdProperty;
            }
            set
            {
                this._scanBdProperty = value;
                if (this._scanBdProperty.ChipPropey == null)
                {
                    this._scanBdProperty.ChipPropey = new ChipCFD955CRGBVExtendProperty();
                }
                this.uC_CapabilityDecode1.ScanBdProperty = this._scanBdProperty;
                this.UpdateParameters();
            }
        }


        /// <summary>
        /// Explicit interface member that forwards to the base IsUseDSignal; InitDataClockControl
        /// reads that flag, so a new value changes the DCLK list only on the next UpdateParameters.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return this.IsUseDSignal;
            }
            set
            {
                this.IsUseDSignal = value;
            }
        }

        /// <summary>
        /// Read only by UpdateShiftClock, which divides its Clock by the unit cycle when the cycle
        /// is not in the DCLK list.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        public SenderProperty SenderProperty
        {
            get
            {
                return this._senderProperty;
            }
            set
            {
                this._senderProperty = value;
                this.UpdateParameters();
            }
        }

        #endregion

        /// <summary>
        /// Raised at the end of every UpdateCapability that gets past its null checks, after the
        /// capability object has been refreshed.
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// True only when the base flags set through SetParametesValid and the decode control's own
        /// check both pass.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        #region 构造函数
        /// <summary>
        /// ChipType is set before the decode control is configured; the decode control's callback
        /// is routed to UpdateCapability so its edits also refresh this control's figures.
        /// </summary>
        public UC_Capability_ChipsCFD955C()
        {
            this.InitializeComponent();
            this.ChipType = new ChipType(400, false);
            _chipInfo = new ChipCFD955CInfo();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsDclkOrGclk = true;//CFD955客户协议用反了
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        #endregion

        private void OnDecodeValueChanged() => this.UpdateCapability();

        #region 管理参数

        // 保存所有参数.
        public void SaveParameter()
        {
            // DCLK
            this.SaveShiftClock();
            // The DCLK saves and the PLL saves return at once while _bInitControl is set;
            // SavePartNumPerRef does not check it.
            this.SaveOccupy();
            this.SavePhase();
            //CFD955
            this.SavePLLFreqDivision();
            this.SavePLLFreqqDoubling();
            this.SavePartNumPerRef();
            this.uC_CapabilityDecode1.SaveParameter();
        }


        // 更新参数.
        public virtual void UpdateParameters()
        {
            // Returns until both properties are set, so whichever setter runs second triggers the
            // first full refresh.
            if (this._scanBdProperty == null || this._senderProperty == null)
            {
                return;
            }

            // DCLK
            this.InitDataClockControl();
            // Init steps rebuild item lists before the Update steps select in them;
            // UpdateShiftClock searches the list that InitDataClockControl fills, and
            // UpdatePatrNumPerRef looks up items by value.
            this.InitPhaseControl();
            //CFD955
            this.InitPLLFreqDivision();
            this.InitPLLFreqDoubling();
            this.InitPartNumPerRef();
            // Selection changes made by the Init steps fire the change handlers, which store the
            // same index back and run UpdateCapability before the later steps have run.
            this.InitGrayTimeChoice();
            this.InitGrayScale();

            checkBox_lowGrayOptimize.Checked = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).IsOpenLowGrayOptimize;//低灰优化


            // These steps set text or indexes under _bInitControl, so the handlers they fire skip
            // saving but still run UpdateCapability.
            this.UpdateShiftClock();
            this.UpdatePhaseControl();
            this.UpdateOccupyControl();
            //高频
            this.UpdateDivsion();
            this.UpdateDoubling();
            this.UpdatePatrNumPerRef();

            // The decode control refreshes from the shared property first; the final
            // UpdateCapability then computes with every control filled.
            this.uC_CapabilityDecode1.UpdateParameters();
            this.UpdateCapability();
        }
        #endregion

        public virtual void UpdateCapability()
        {
            if (this._scanBdProperty == null || this._senderProperty == null)
            {
                return;
            }

            // Index 0 is DLL: GCLK = DCLK × (doubling index + 1) / (division index + 1). For
            // example, unit cycle 5 gives DCLK 25.0 MHz; doubling index 3 gives factor 4 and
            // division index 1 gives 2, so GCLK is 50.0 MHz and GCLKRate is (byte)(125 / 50) = 2.
            if (comboBox_GrayClkSelect.SelectedIndex == 0)
            {
                // Combo indexes are stored, not values; adding 1 turns index 0 into factor 1.
                float factor = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDoubling + 1;
                double divsion = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDivision + 1;
                //表示DCLK为1个CLK时n个125MHz时钟周期
                var dclk = float.Parse((125f / _scanBdProperty.DclkUnitCycle).ToString("f1"));
                // DCLK has first been rounded to one decimal through text, so unit cycle 7 (17.857
                // MHz) is computed as 17.9.
                TextBox_gclkFreq.Text = (dclk * factor / divsion).ToString("f1");
                // The byte cast drops the fraction: 125 / 50 = 2.5 is stored as 2.
                this._scanBdProperty.GCLKRate = (byte)(125 / (dclk * factor / divsion));
            }
            else if(comboBox_GrayClkSelect.SelectedIndex == 1)
            {
                //表示DCLK为1个CLK时n个125MHz时钟周期
                var dclk = float.Parse((125f / _scanBdProperty.DclkUnitCycle).ToString("f1"));
                // 2X mode doubles the DCLK: unit cycle 5 gives 25.0 × 2 = 50.0 MHz and GCLKRate
                // (byte)2.5 = 2.
                TextBox_gclkFreq.Text = (dclk * 2).ToString("f1");
                this._scanBdProperty.GCLKRate = (byte)(125 / (dclk * 2));
            }
            else
            {
                //表示DCLK为1个CLK时n个125MHz时钟周期
                var dclk = float.Parse((125f / _scanBdProperty.DclkUnitCycle).ToString("f1"));
                // Reached for 4X and also when nothing is selected (index -1): unit cycle 5 gives
                // 100.0 MHz and GCLKRate (byte)1.25 = 1.
                TextBox_gclkFreq.Text = (dclk * 4).ToString("f1");
                this._scanBdProperty.GCLKRate = (byte)(125 / (dclk * 4));
            }

            // Runs after GCLKRate has been written into the property it is given, so the
            // capability sees the new gray clock.
            this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);

            if (this.CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }

            // 刷新率.
            int reasonableRefNumPerVs = this._scanBdProperty.RefNumPerVs > 256 ? 256 : this._scanBdProperty.RefNumPerVs;
            // RefNumPerVs is capped at 256 for display: 300 refreshes at FieldRate 60 shows 256 ×
            // 60 = 15360 Hz.
            this.TextBox_RefreshRate.Text = (reasonableRefNumPerVs * this._senderProperty.FieldRate).ToString("f0");

            // Update18BitUI overwrites this text at once with the 18-bit adjustment and the "Bit"
            // suffix.
            this.ComboBox_GrayScale.Text = this._scanBdProperty.GrayDepth.ToString();
            this.Update18BitUI();

            // 亮度有效率.
            float brightEfficiency = this._chipInfo.ScanBdCap.BrightEfficiency >= 0 ? this._chipInfo.ScanBdCap.BrightEfficiency : 0;
            // A negative efficiency is shown as 0.00%; 0.8532 shows as "85.32%".
            this.label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

            //超出门限报错
            var cfd955cCap = _scanBdCapability;
            // Over the limit means the property's GclkNumPerScan exceeds the capability's
            // TotalGclkUnitNumPerScan while the displayed GCLK is above 200 MHz.
            if(cfd955cCap != null && ScanBdProperty.GclkNumPerScan > cfd955cCap.TotalGclkUnitNumPerScan && Convert.ToDouble(this.TextBox_gclkFreq.Text) > 200)
            {
                this.SetParametesValid(SBCapNameType.SB_CN_GCLK, this.TextBox_gclkFreq, false);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.comboBox_partNumPerRef, false);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.TextBox_RefreshRate, false);
            }
            else
            {
                this.SetParametesValid(SBCapNameType.SB_CN_GCLK, this.TextBox_gclkFreq, true);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.comboBox_partNumPerRef, true);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.TextBox_RefreshRate, true);
            }


            // The same three controls are flagged by the refresh limit of 256 per VS.
            if (this._scanBdProperty.RefNumPerVs > 256)
            {
                this.SetParametesValid(SBCapNameType.SB_CN_GCLK, this.TextBox_gclkFreq, false);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.comboBox_partNumPerRef, false);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.TextBox_RefreshRate, false);
            }
            else
            {
                this.SetParametesValid(SBCapNameType.SB_CN_GCLK, this.TextBox_gclkFreq, true);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.comboBox_partNumPerRef, true);
                this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.TextBox_RefreshRate, true);
            }

            // SaveDateToReg sets the same three controls again, so its combined gray range and
            // limit result is the one left shown.
            this.SaveDateToReg();
        }

        /// <summary>
        /// Shows GrayDepth plus 2 in 18-bit mode: depth 14 with Enable18BitModel shows "16Bit".
        /// </summary>
        public override void Update18BitUI()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            this.ComboBox_GrayScale.Text = (_scanBdProperty.GrayDepth + (_scanBdProperty.Enable18BitModel ? 2 : 0)).ToString() + "Bit";
        }

        /// <summary>
        /// Converts the board gray depth into the chip's GrayDepth field and sets the combined
        /// validity of the GCLK and refresh controls; UpdateCapability calls it last, so its flags
        /// are the ones left shown.
        /// </summary>
        private void SaveDateToReg()
        {
            bool valueInRange = true;
            // With gray enhancement checked, one bit is taken off before the range check: depth 14
            // counts as 13.
            var grayCount = checkBox_GrayEhanced.Checked ? this._scanBdProperty.GrayDepth - 1 : this._scanBdProperty.GrayDepth;
            // With SubField 2 or 4, the count must be at least 13 and the chip field is 16 −
            // count. Depth 14 gives 2; depth 12 is flagged, clamped to 13, and gives 3.
            if ((_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).SubField < 8)
            {
                valueInRange = grayCount >= 13;
                grayCount = grayCount < 13 ? 13 : grayCount;
                (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).GrayDepth = (byte)(16 - grayCount);
            }
            else
            {
                // With SubField 8 or 16, the count must be at most 14 and the chip field is 14 −
                // count. Depth 12 gives 2; depth 16 is flagged, clamped to 14, and gives 0.
                valueInRange = grayCount <= 14;
                grayCount = grayCount > 14 ? 14 : grayCount;
                (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).GrayDepth = (byte)(14 - grayCount);
            }
            // Adds the refresh limit and the GCLK limit from UpdateCapability to the gray range
            // result, so one failure flags all three controls.
            valueInRange = valueInRange && this._scanBdProperty.RefNumPerVs <= 256
                && !(_scanBdCapability != null && ScanBdProperty.GclkNumPerScan > _scanBdCapability.TotalGclkUnitNumPerScan && Convert.ToDouble(this.TextBox_gclkFreq.Text) > 200);
            // Passing true here clears any earlier false flag on these controls.
            this.SetParametesValid(SBCapNameType.SB_CN_GCLK, this.TextBox_gclkFreq, valueInRange);
            this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.comboBox_partNumPerRef, valueInRange);
            this.SetParametesValid(SBCapNameType.SB_CN_RefFrequency, this.TextBox_RefreshRate, valueInRange);
            (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).SubField = (byte)this._scanBdProperty.SubFields;
        }
        // 移位时钟修改事件响应函数.
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After a DCLK change the decode control's ranges are refreshed as well, since they
            // follow the clock.
            this.SaveShiftClock();
            this.UpdateCapability();
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }

        // 相位修改事件响应函数.
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            this.UpdateCapability();
        }

        // 占空比修改事件响应函数.
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            this.UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Forwards typed text to the same save and refresh path, so a typed value is stored
            // without picking from the list.
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Setting Cancel keeps focus in the box. Text that is not an integer is rejected before
        /// the range check, and values such as 80 are rejected by the 25–75 check.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int timingValue;
            if (!int.TryParse(this.comboBox_Occupy.Text, out timingValue))
            {
                e.Cancel = true;
                string str = "";
                // Falls back to the built-in message when the language table has no entry for the
                // key.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out str))
                    str = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            if (timingValue < 25 || timingValue > 75)
            {
                e.Cancel = true;
                string rangeMessage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out rangeMessage))
                    rangeMessage = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, rangeMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void cb_RPLLFreqDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePLLFreqDivision();
            this.UpdateCapability();
        }

        private void cb_RPLLFreqDoubling_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePLLFreqqDoubling();
            this.UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePartNumPerRef();
            this.UpdateCapability();
        }

        /// <summary>
        /// The flag is stored before the refresh, so SaveDateToReg takes one bit off the gray count
        /// when the box is checked.
        /// </summary>
        private void checkBox_GrayScaleEnhancementEnable_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).GrayStrength = checkBox_GrayEhanced.Checked ? true : false;//灰度增强 
            this.UpdateCapability();
        }

        /// <summary>
        /// Stores the index (0 DLL, 1 2X, 2 4X) that picks the GCLK formula in UpdateCapability.
        /// </summary>
        private void comboBox_GrayClkSelect_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).GrayClkSelect = (byte)comboBox_GrayClkSelect.SelectedIndex;
            this.UpdateCapability();
        }

        /// <summary>
        /// Runs for every text change, including those UpdateCapability makes, so the decode ranges
        /// follow each new GCLK value.
        /// </summary>
        private void TextBox_gclkFreq_TextChanged(object sender, EventArgs e)
        {
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }

        #region   输出信号倒换频率

        // 输出信号倒换频率下拉框初始化.
        private void InitDataClockControl()
        {
            // Unit cycles 4 to 64 give DCLK frequencies from 31.3 MHz down to about 2.0 MHz.
            byte dclkUnitCycleMin = 4;

            byte dclkUnitCycleMax = 64;

            //在使用提取SCLK方案时，最小等于6
            if (base.IsUseDSignal == true)
            {
                // With the D signal in use, the fastest choice drops to unit cycle 6 (20.8 MHz).
                dclkUnitCycleMin = 6;
            }
            // 输出信号倒换频率下拉框初始化.
            if (this._scanBdProperty != null)
            {
                // 清空CFDComboBox_ShiftClock.
                this.comboBox_ShiftClock.Items.Clear();
                // Clearing the shared list also affects any other instance of this control.
                stc_ShiftClockUnitCycle.Clear();

                // Walks from slow to fast; when two cycles round to the same text, the first
                // (larger) cycle is kept. Cycle 64 (1.953) and cycle 63 (1.984) both show "2.0",
                // so only 64 is listed.
                for (var i = dclkUnitCycleMax; i >= dclkUnitCycleMin; i--)
                {
                    // 相应的频率.
                    float freValue = (float)(Convert.ToDouble(125) / i);
                    string freStr = freValue.ToString("0.0");
                    if (!this.comboBox_ShiftClock.Items.Contains(freStr))
                    {
                        this.comboBox_ShiftClock.Items.Add(freStr);
                        // 保存.
                        ShiftClockMapTable keyValue = new ShiftClockMapTable();
                        keyValue.Value = i;
                        // UIValue is parsed from the same text the item shows, so SaveShiftClock
                        // can compare the parsed selection with == exactly.
                        keyValue.UIValue = float.Parse(freStr);
                        stc_ShiftClockUnitCycle.Add(keyValue);
                    }
                }
            }
        }

        // Dclk相位的初始化.
        private void InitPhaseControl()
        {
            // Lists phases 0 to unit cycle − 1, so a phase's index equals its value: cycle 5 gives
            // "0" to "4".
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                //逐个累加
                for (byte j = 0; j < this._scanBdProperty.DclkUnitCycle; j++)
                {
                    this.comboBox_Phase.Items.Add(j.ToString());
                }
            }
        }

        // 更新参数.
        private void UpdateShiftClock()
        {
            // Sets the box to the listed text for the stored unit cycle. A cycle outside the list,
            // such as 70, shows ClkAndPhase.Clock divided by the cycle and is flagged invalid.
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool b = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == this._scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        b = true;
                        break;
                    }
                }

                if (!b)
                {
                    float fUIValue = ClkAndPhase.Clock / (float)this._scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = fUIValue.ToString("f1");
                    this.SetParametesValid(SBCapNameType.SB_CN_DCLK, this.comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.SB_CN_DCLK, this.comboBox_ShiftClock, true);
                }
            }

            this._bInitControl = false;
        }
        #endregion

        // 输出信号相位的更新.
        private void UpdatePhaseControl()
        {

            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();

                // A phase is valid only below the unit cycle; phase 5 with cycle 5 is flagged.
                if (this._scanBdProperty.DclkPhase >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.SB_CN_DPHASE, this.comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.SB_CN_DPHASE, this.comboBox_Phase, true);
                }
            }

            this._bInitControl = false;
        }

        // 输出信号占空比的更新.
        private void UpdateOccupyControl()
        {

            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {

                int occupy = this._scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = occupy.ToString();
                // Valid duty range is 25 to 75 percent, matching the Validating check.
                if (occupy > 75 || occupy < 25)
                    this.SetParametesValid(SBCapNameType.SB_CN_CLOCKOCCUPYRATE, this.comboBox_Occupy, false);
                else
                    this.SetParametesValid(SBCapNameType.SB_CN_CLOCKOCCUPYRATE, this.comboBox_Occupy, true);
            }

            this._bInitControl = false;
        }

        // 保存移位时钟.
        private void SaveShiftClock()
        {
            // 如果不是用户自身操作的话，直接退出.
            if (this._bInitControl)
            {
                return;
            }

            try
            {
                // 如果没有选择任何有效值，也直接退出.
                if (this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                // 如果scanBdProperty为空对象时就不可能进行保存.
                if (this._scanBdProperty == null)
                {
                    return;
                }

                // 设置时钟.
                float curUIValue = float.Parse(this.comboBox_ShiftClock.Text);
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].UIValue == curUIValue)
                    {
                        this._scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        break;
                    }
                }

                // 相位.
                int phaseSelectedIndex = this.comboBox_Phase.SelectedIndex;
                // The phase list is rebuilt for the new cycle. The previous phase index is kept if
                // it still fits; otherwise the last phase is chosen, so phase 6 with new cycle 5
                // becomes 4.
                this.InitPhaseControl();
                if (phaseSelectedIndex < 0 || phaseSelectedIndex >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    this.comboBox_Phase.SelectedIndex = phaseSelectedIndex;
                }

                // Stores the final selection, after the phase box's own change events have run.
                this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;

                this.SetParametesValid(SBCapNameType.SB_CN_DCLK, this.comboBox_ShiftClock, true);
            }
            catch (Exception exp)
            {
                this.SetParametesValid(SBCapNameType.SB_CN_DCLK, this.comboBox_ShiftClock, false);
                // 避免用户出错.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exp.Message);
            }
        }

        // 保存Dclk相位.
        private void SavePhase()
        {
            if (this._bInitControl)
            {
                return;
            }

            if (this._scanBdProperty != null)
            {
                this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        // 保存输出信号占空比.
        private void SaveOccupy()
        {
            // 如果不是用户自身操作的话，直接退出.
            if (this._bInitControl)
            {
                return;
            }

            try
            {
                float occupyValue;
                // If the text is not a number, the box is flagged invalid and nothing is
                // stored.
                if (float.TryParse(this.comboBox_Occupy.Text, out occupyValue))
                {
                    // Out-of-range numbers are flagged but still stored, replaced by 75.
                    if (occupyValue > 75.0 || occupyValue < 25.0)
                    {
                        occupyValue = 75;
                        this.SetParametesValid(SBCapNameType.SB_CN_CLOCKOCCUPYRATE, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.SB_CN_CLOCKOCCUPYRATE, this.comboBox_Occupy, true);
                    }
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.SB_CN_CLOCKOCCUPYRATE, this.comboBox_Occupy, false);
                    return;
                }

                if (this._scanBdProperty != null)
                {
                    this._scanBdProperty.DclkHighRatio = (byte)occupyValue;

                    // MAX10新增的字段不再使用scanBdProperty.DclkHigh字段，但是上层或其他接口使用该字段时value需要正确，目前暂时设置为scanBdProperty.DclkHighRatio对应的值
                    byte newDclkHighValue = Convert.ToByte(occupyValue * _scanBdProperty.DclkUnitCycle / 100);
                    newDclkHighValue = (byte)Math.Min(newDclkHighValue, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = newDclkHighValue;
                }
            }
            catch (Exception exp)
            {
                // 避免用户出错.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exp.Message);
            }

        }


        #region GLCK时钟频率
        /// <summary>
        /// Items 1 to 4 are the divisors; the stored PLLFreqDivision is the index, so divisor =
        /// index + 1.
        /// </summary>
        private void InitPLLFreqDivision()
        {
            this.cb_PLLFreqDivision.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                this.cb_PLLFreqDivision.Items.Add(i + 1);
            }
            this.cb_PLLFreqDivision.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDivision;
        }
        /// <summary>
        /// Items 1 to 16; the stored PLLFreqDoubling is the index, factor = index + 1.
        /// </summary>
        private void InitPLLFreqDoubling()
        {
            this.cb_PLLFreqDoubling.Items.Clear();
            for (int i = 1; i < 17; i++)
            {
                this.cb_PLLFreqDoubling.Items.Add(i);
            }
            this.cb_PLLFreqDoubling.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDoubling;
            // Setting Checked here fires the gray enhancement handler, which stores the same flag
            // back and reruns UpdateCapability.
            this.checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).GrayStrength;
        }

        /// <summary>
        /// The item order fixes the stored GrayClkSelect values: 0 DLL, 1 2X, 2 4X.
        /// </summary>
        private void InitGrayTimeChoice()
        {

            this.comboBox_GrayClkSelect.Items.Clear();
            this.comboBox_GrayClkSelect.Items.Add("DLL");
            this.comboBox_GrayClkSelect.Items.Add("2X");
            this.comboBox_GrayClkSelect.Items.Add("4X");
            this.comboBox_GrayClkSelect.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).GrayClkSelect;
        }

        private void UpdateDivsion()
        {
            this._bInitControl = true;
            if (this._scanBdProperty == null)
            {
                return;
            }

            // Items are listed in index order, so the match is the stored index itself; a value
            // with no item falls back to index 0 (divisor 1).
            bool isSelectFind = false;
            for (int i = 0; i < this.cb_PLLFreqDivision.Items.Count; i++)
            {

                if (Convert.ToByte(i) == (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDivision)
                {
                    this.cb_PLLFreqDivision.SelectedItem = this.cb_PLLFreqDivision.Items[i];
                    isSelectFind = true;
                    break;
                }
            }

            if (!isSelectFind)
            {
                this.cb_PLLFreqDivision.SelectedIndex = 0;
            }

            this._bInitControl = false;

        }
        private void UpdateDoubling()
        {

            this._bInitControl = true;
            if (this._scanBdProperty == null)
            {
                return;
            }

            // Same lookup for the doubling factor; no match selects index 0 (factor 1).
            bool isSelectFind = false;
            for (int i = 0; i < this.cb_PLLFreqDoubling.Items.Count; i++)
            {

                if (Convert.ToByte(i) == (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDoubling)
                {
                    this.cb_PLLFreqDoubling.SelectedItem = this.cb_PLLFreqDoubling.Items[i];
                    isSelectFind = true;
                    break;
                }
            }

            if (!isSelectFind)
            {
                this.cb_PLLFreqDoubling.SelectedIndex = 0;
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// Stores the selected index, not the divisor shown; UpdateCapability adds 1 when
        /// computing.
        /// </summary>
        private void SavePLLFreqDivision()
        {
            if (this._bInitControl)
            {
                return;
            }

            if (this._scanBdProperty != null)
            {
                (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDivision = (byte)this.cb_PLLFreqDivision.SelectedIndex;
            }
        }


        private void SavePLLFreqqDoubling()
        {
            if (this._bInitControl)
            {
                return;
            }

            if (this._scanBdProperty != null)
            {
                (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).PLLFreqDoubling = (byte)this.cb_PLLFreqDoubling.SelectedIndex;
            }
        }

        /// <summary>
        /// Replaces the designer's preset items with depths 11 to 16; UpdateCapability and
        /// Update18BitUI set the shown text afterwards.
        /// </summary>
        private void InitGrayScale()
        {
            this.ComboBox_GrayScale.Items.Clear();

            for (int i = 11; i <= 16; i++)
            {
                this.ComboBox_GrayScale.Items.Add(i.ToString());
            }
        }
        #endregion

        #region 区域数
        // 初始化每个参考点的Part数下拉框.
        private void InitPartNumPerRef()
        {
            // 依次添加area的数量到combbox.
            this.comboBox_partNumPerRef.Items.Clear();
            // Items are 2, 4, 8 and 16 parts (2^1 to 2^4); the selected index is log2(SubField) −
            // 1, so SubField 2 selects index 0.
            for (int i = 1; i < 5; i++)
            {
                // 赋值.
                int partNum = (int)Math.Pow(2, i);
                this.comboBox_partNumPerRef.Items.Add(partNum);
            }

            this.comboBox_partNumPerRef.SelectedIndex = (int)Math.Log((_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).SubField, 2) - 1;

        }

        // 更新参数.
        private void UpdatePatrNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }

            // IndexOf compares the boxed int items with SubFields through Equals; with no match
            // the first item (2) is selected.
            int index = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);

            if (index != -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = index;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }

        // 保存参数.
        private void SavePartNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }

            // With nothing selected, SubFields becomes 1 and the chip SubField becomes 2^0 = 1.
            int partNum = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                //因为减色2后最小为1.所以不能只依靠readonly area 判断是否需要减小色深，
                //根据scanpropertity的属性确定partnum
                partNum = (int)this.comboBox_partNumPerRef.SelectedItem;
            }

            this._scanBdProperty.SubFields = partNum;    //不减2会取消点屏下发数据侧的减2，导致恢复低色深不良

            (this._scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).SubField = (byte)Math.Pow(2, this.comboBox_partNumPerRef.SelectedIndex + 1);

        }
        #endregion

        ///<summary>
        ///低灰优化勾选事件响应函数
        ///</summary>
        private void checkBox_lowGrayOptimize_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).IsOpenLowGrayOptimize = (_scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty).IsOpenLowGrayOptimize = this.checkBox_lowGrayOptimize.Checked ? true : false;

            // The refresh lets the capability and validity flags follow the new low gray flag.
            this.UpdateCapability();
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components such as toolTip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.TextBox TextBox_RefreshRate;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_gclkFreq42;
        private System.Windows.Forms.Label label_GCLKMHZ;
        private System.Windows.Forms.TextBox TextBox_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.ComboBox cb_PLLFreqDivision;
        private System.Windows.Forms.Label label_ICLKDIVNum;
        private System.Windows.Forms.ComboBox cb_PLLFreqDoubling;
        private System.Windows.Forms.Label label_FreqDoublingFactor;
        private System.Windows.Forms.ComboBox ComboBox_GrayScale;
        private System.Windows.Forms.CheckBox checkBox_GrayEhanced;
        private System.Windows.Forms.ComboBox comboBox_GrayClkSelect;
        private System.Windows.Forms.Label label_CouplingOptimizationS2etting;
        /// <summary>
        /// Decode sub-control; it receives the same ScanBoardProperty in the setter and reports
        /// changes through DecodeValueChanged.
        /// </summary>
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.CheckBox checkBox_lowGrayOptimize;

        /// <summary>
        /// Disposes the designer container, then lets the base class release the child controls.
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
        /// Designer layout. The event wiring made here connects each control to its save and
        /// refresh handler; the refresh rate and GCLK boxes are disabled because they only display
        /// computed values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipsCFD955C));
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_GrayEhanced = new System.Windows.Forms.CheckBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_GrayScale = new System.Windows.Forms.ComboBox();
            this.TextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_gclkFreq42 = new System.Windows.Forms.Label();
            this.label_GCLKMHZ = new System.Windows.Forms.Label();
            this.TextBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_GrayClkSelect = new System.Windows.Forms.ComboBox();
            this.label_CouplingOptimizationS2etting = new System.Windows.Forms.Label();
            this.cb_PLLFreqDoubling = new System.Windows.Forms.ComboBox();
            this.label_FreqDoublingFactor = new System.Windows.Forms.Label();
            this.cb_PLLFreqDivision = new System.Windows.Forms.ComboBox();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
            this.checkBox_lowGrayOptimize = new System.Windows.Forms.CheckBox();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(10, 68);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(121, 97);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new System.Drawing.Point(10, 92);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(119, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(119, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(211, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(119, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_Occupy
            // 
            this.label_Occupy.AutoEllipsis = true;
            this.label_Occupy.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy.TabIndex = 91;
            this.label_Occupy.Text = "DCLK占空比:";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(10, 46);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(84, 20);
            this.label_Phase.TabIndex = 92;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(211, 71);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Phase);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(334, 104);
            this.groupBox_DataClock.TabIndex = 58;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_lowGrayOptimize);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.TextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 113);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(334, 127);
            this.groupBox_PerformanceParameter.TabIndex = 62;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_GrayEhanced.AutoEllipsis = true;
            this.checkBox_GrayEhanced.Location = new System.Drawing.Point(228, 70);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new System.Drawing.Size(80, 20);
            this.checkBox_GrayEhanced.TabIndex = 155;
            this.checkBox_GrayEhanced.Text = "灰度增强";
            this.checkBox_GrayEhanced.UseVisualStyleBackColor = true;
            this.checkBox_GrayEhanced.CheckedChanged += new System.EventHandler(this.checkBox_GrayScaleEnhancementEnable_CheckedChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 44);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(116, 44);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // ComboBox_GrayScale
            // 
            this.ComboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GrayScale.Enabled = false;
            this.ComboBox_GrayScale.FormattingEnabled = true;
            this.ComboBox_GrayScale.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.ComboBox_GrayScale.Location = new System.Drawing.Point(116, 70);
            this.ComboBox_GrayScale.Name = "ComboBox_GrayScale";
            this.ComboBox_GrayScale.Size = new System.Drawing.Size(81, 20);
            this.ComboBox_GrayScale.TabIndex = 150;
            // 
            // TextBox_RefreshRate
            // 
            this.TextBox_RefreshRate.Enabled = false;
            this.TextBox_RefreshRate.Location = new System.Drawing.Point(116, 17);
            this.TextBox_RefreshRate.Name = "TextBox_RefreshRate";
            this.TextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.TextBox_RefreshRate.TabIndex = 146;
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(211, 18);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(8, 18);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq42
            // 
            this.label_gclkFreq42.AutoEllipsis = true;
            this.label_gclkFreq42.Location = new System.Drawing.Point(9, 18);
            this.label_gclkFreq42.Name = "label_gclkFreq42";
            this.label_gclkFreq42.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq42.TabIndex = 133;
            this.label_gclkFreq42.Text = "GCLK频率:";
            this.label_gclkFreq42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKMHZ
            // 
            this.label_GCLKMHZ.AutoEllipsis = true;
            this.label_GCLKMHZ.Location = new System.Drawing.Point(268, 19);
            this.label_GCLKMHZ.Name = "label_GCLKMHZ";
            this.label_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.label_GCLKMHZ.TabIndex = 134;
            this.label_GCLKMHZ.Text = "MHz";
            // 
            // TextBox_gclkFreq
            // 
            this.TextBox_gclkFreq.Enabled = false;
            this.TextBox_gclkFreq.Location = new System.Drawing.Point(173, 15);
            this.TextBox_gclkFreq.Name = "TextBox_gclkFreq";
            this.TextBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.TextBox_gclkFreq.TabIndex = 147;
            this.TextBox_gclkFreq.TextChanged += new System.EventHandler(this.TextBox_gclkFreq_TextChanged);
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClkSelect);
            this.groupBox_GrayClock.Controls.Add(this.label_CouplingOptimizationS2etting);
            this.groupBox_GrayClock.Controls.Add(this.cb_PLLFreqDoubling);
            this.groupBox_GrayClock.Controls.Add(this.label_FreqDoublingFactor);
            this.groupBox_GrayClock.Controls.Add(this.cb_PLLFreqDivision);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.TextBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq42);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(354, 3);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(335, 126);
            this.groupBox_GrayClock.TabIndex = 59;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_GrayClkSelect
            // 
            this.comboBox_GrayClkSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClkSelect.FormattingEnabled = true;
            this.comboBox_GrayClkSelect.Location = new System.Drawing.Point(173, 97);
            this.comboBox_GrayClkSelect.Name = "comboBox_GrayClkSelect";
            this.comboBox_GrayClkSelect.Size = new System.Drawing.Size(83, 20);
            this.comboBox_GrayClkSelect.TabIndex = 507;
            this.comboBox_GrayClkSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClkSelect_ValueChanged);
            // 
            // label_CouplingOptimizationS2etting
            // 
            this.label_CouplingOptimizationS2etting.AutoEllipsis = true;
            this.label_CouplingOptimizationS2etting.Location = new System.Drawing.Point(9, 97);
            this.label_CouplingOptimizationS2etting.Name = "label_CouplingOptimizationS2etting";
            this.label_CouplingOptimizationS2etting.Size = new System.Drawing.Size(109, 20);
            this.label_CouplingOptimizationS2etting.TabIndex = 506;
            this.label_CouplingOptimizationS2etting.Text = "灰度时钟选择:";
            this.label_CouplingOptimizationS2etting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_PLLFreqDoubling
            // 
            this.cb_PLLFreqDoubling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PLLFreqDoubling.FormattingEnabled = true;
            this.cb_PLLFreqDoubling.Location = new System.Drawing.Point(173, 69);
            this.cb_PLLFreqDoubling.Name = "cb_PLLFreqDoubling";
            this.cb_PLLFreqDoubling.Size = new System.Drawing.Size(83, 20);
            this.cb_PLLFreqDoubling.TabIndex = 505;
            this.cb_PLLFreqDoubling.SelectedIndexChanged += new System.EventHandler(this.cb_RPLLFreqDoubling_SelectedIndexChanged);
            // 
            // label_FreqDoublingFactor
            // 
            this.label_FreqDoublingFactor.AutoEllipsis = true;
            this.label_FreqDoublingFactor.Location = new System.Drawing.Point(9, 69);
            this.label_FreqDoublingFactor.Name = "label_FreqDoublingFactor";
            this.label_FreqDoublingFactor.Size = new System.Drawing.Size(109, 20);
            this.label_FreqDoublingFactor.TabIndex = 504;
            this.label_FreqDoublingFactor.Text = "倍频系数:";
            this.label_FreqDoublingFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_PLLFreqDivision
            // 
            this.cb_PLLFreqDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PLLFreqDivision.FormattingEnabled = true;
            this.cb_PLLFreqDivision.Location = new System.Drawing.Point(173, 42);
            this.cb_PLLFreqDivision.Name = "cb_PLLFreqDivision";
            this.cb_PLLFreqDivision.Size = new System.Drawing.Size(83, 20);
            this.cb_PLLFreqDivision.TabIndex = 485;
            this.cb_PLLFreqDivision.SelectedIndexChanged += new System.EventHandler(this.cb_RPLLFreqDivision_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(9, 41);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(109, 23);
            this.label_ICLKDIVNum.TabIndex = 484;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(343, 135);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 171);
            this.uC_CapabilityDecode1.TabIndex = 369;
            // 
            // checkBox_lowGrayOptimize
            // 
            this.checkBox_lowGrayOptimize.AutoEllipsis = true;
            this.checkBox_lowGrayOptimize.Location = new System.Drawing.Point(228, 93);
            this.checkBox_lowGrayOptimize.Name = "checkBox_lowGrayOptimize";
            this.checkBox_lowGrayOptimize.Size = new System.Drawing.Size(96, 23);
            this.checkBox_lowGrayOptimize.TabIndex = 694;
            this.checkBox_lowGrayOptimize.Text = "低灰刷新优化";
            this.checkBox_lowGrayOptimize.UseVisualStyleBackColor = true;
            this.checkBox_lowGrayOptimize.CheckedChanged += new System.EventHandler(this.checkBox_lowGrayOptimize_CheckedChanged);
            // 
            // UC_Capability_ChipsCFD955C
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Name = "UC_Capability_ChipsCFD955C";
            this.Size = new System.Drawing.Size(692, 322);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
