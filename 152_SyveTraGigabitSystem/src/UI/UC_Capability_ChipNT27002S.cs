/*
 * Edits the NT27002S driver-chip settings of a scan board in a WinForms control that is exported
 * through MEF as a UC_Capability_Base. Assigning ScanBdProperty and SenderProperty each calls
 * UpdateParameters, which does nothing until both are set. It then fills the combo lists, selects
 * the entries matching the codes stored in ChipPropey, and recomputes the derived values. Every
 * control change saves its selection index as a code into ChipPropey and then calls
 * UpdateCapability. That call refreshes brightness efficiency, frame blank time, scan type, gray
 * depth and the gray-clock code, flags validity and raises CapValueChanged. The _bInitControl flag
 * stops the Save methods from writing while the Update methods set selections in code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipNT27002S : UC_Capability_Base, ICapabilityUserControl
    {

        /// <summary>
        ///  constructor
        /// </summary>
        public UC_Capability_ChipNT27002S()
        {
            // The designer must build the controls before anything here touches them.
            InitializeComponent();
            ChipType = ChipType.Chip_NT27002S;
            // Every capability and calculator lookup below goes through this one info object, so
            // it is created once per control.
            _chipInfo = new ChipNT27002SInfo();
            this.DoubleBuffered = true;   //双缓冲
        }

        /// <summary>
        /// 帧黑场时间
        /// </summary>
        private float blankTime = 0;

        /// <summary>
        /// 亮度有效率
        /// </summary>
        private float brightEff = 0;

        /// <summary>
        /// 芯片信息
        /// </summary>
        private ChipNT27002SInfo _chipInfo = null;

        /// <summary>
        /// 是否初始化界面控件
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// Only stored by the ClkAndPhase setter; nothing else in this class reads it.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 参数变更事件
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// 扫描板的显示属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// set scanboard propty
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // The value is kept first so the chip-property default below lands on the stored
                // object.
                _scanBdProperty = value;

                // Every later method casts ChipPropey to ChipNT27002SRGBVExtendProperty, so a
                // board without one gets a fresh instance instead.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipNT27002SRGBVExtendProperty();
                }

                // Has no effect until SenderProperty has also been set.
                UpdateParameters();
            }
        }
        /// <summary>
        /// 采样点附加属性
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 发送卡的显示属性
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// set sendercard propty
        /// </summary>
        public SenderProperty SenderProperty 
        {
            set 
            {
                _senderProperty = value;
                // Either property may be assigned first; the refresh runs once the second one
                // arrives.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 控件参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get 
            {
                return IsAllParasValid();
            }
        }
        public IScanBoardNewCapability ScanBdCapability
        {

            get
            {
                // Exposes the capability through its interface; _scanBdCapability below casts the
                // same object to read NT27002S-specific values such as BrightEfficiency.
                return _chipInfo.ScanBdCap;

            }
        } 
        private ChipNT27002SScannerCapability _scanBdCapability
        {
            get
            {
                return (ChipNT27002SScannerCapability)_chipInfo.ScanBdCap;

            }
        } 
        private ChipNT27002SCaculator commonCaculator
        {
            get
            {
                return (ChipNT27002SCaculator)_chipInfo.CommonCaculator;
            }
        }
 

        /// <summary>
        /// 更新控件参数
        /// </summary>
        public void UpdateParameters()
        {
            // Both properties are needed: the scan board supplies the stored codes and the sender
            // supplies FieldRate for the refresh-rate list.
            if ((_scanBdProperty == null) || (_senderProperty == null))
            {
                return;
            }
            // The lists are filled before the Update calls, because those set SelectedIndex
            // directly and an index past the item count is rejected.
            InitFrameStartTime();
            InitgclkFreq();
            InitShadowEliminationTime();
            InitScanBetweenTime();
            InitRefreshRate();
            InitPrechargeTime();

            // Refresh rate is selected first, so the UpdateCapability calls fired by the later
            // selection changes find a selected rate to read.
            UpdateRefreshRate();
            UpdategclkFreq();
            UpdatePrechargeTime();
            UpdateFrameStartTime();
            UpdateScanBetweenTime();
            UpdateShadowEliminationTime();
            UpdateCapability();   
        }


        /// <summary>
        /// update capability
        /// </summary>
        public void UpdateCapability()
        {
            if ((_scanBdProperty == null) || (_senderProperty == null))
            {
                return;
            }
            // The capability is recomputed from the current board settings and field rate before
            // BrightEfficiency is read below.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            // Both checks are run here for the values they store in brightEff and blankTime. Their
            // results do not feed the validity flag set further down. Efficiency must come first
            // because the blank-time formula uses brightEff.
            this.CheckParamIsValidbrightEff();
            this.CheckParamIsValidblankTime();
            // For example, an efficiency of 0.6234 shows as "62.34%".
            label_BrightEcyValue.Text = (brightEff * 100).ToString("f2") + "%";
            label_BlankTimeValue.Text = blankTime.ToString("f2") + "ms";
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs()); ;
            }
            // The DCLK box always shows 160. The scan type is then copied from the module's pixel
            // rows, truncated to a byte.
            textBox_ShiftClock.Text = "160";
            ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ScanType = (byte)_scanBdProperty.StandardLedModuleProp.ModulePixelRows;
            textBox_ScanType.Text = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ScanType.ToString(); ;
            // The up-down limits the depth to 13–16.
            _scanBdProperty.GrayDepth = (byte)numericUpDown_GraySteps.Value;
            // Gray clocks per scan are 2^GraySteps divided by the refreshes per field. For
            // example, 13 bits at 16 refreshes gives 8192 / 16 = 512, which TryChangeVal turns into
            // code 3.
            _scanBdProperty.GclkNumPerScan = (ushort)(Math.Pow(2, (int)numericUpDown_GraySteps.Value) / _scanBdProperty.RefNumPerVs);
            byte noGclk;
            // On a count with no code, NO_GCLK keeps its previous value and the result is passed
            // on as invalid.
            bool gclkValid = TryChangeVal(_scanBdProperty.GclkNumPerScan, out noGclk);
            if (gclkValid)
            {
                ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).NO_GCLK = noGclk;
            }
            // One flag marks both gray scale and refresh rate, because the gray-clock rule depends
            // on both of them.
            SetParametesValid27002S(gclkValid && CheckParamIsValid());
            // Runs last, so the 18-bit text reflects the GrayDepth just written.
            Update18BitUI();
        }
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The text box sits on top of the up-down, so exactly one of the two is visible.
            textBox_grayScale.Visible = _scanBdProperty.Enable18BitModel;
            numericUpDown_GraySteps.Visible = !_scanBdProperty.Enable18BitModel;
            // 18-bit mode adds 2 bits to the shown depth, capped at 16. For example, depth 13
            // shows "15Bit" and depth 15 shows "16Bit".
            int pref = _scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_grayScale.Text = ((_scanBdProperty.GrayDepth + pref) > 16 ? 16 : (_scanBdProperty.GrayDepth + pref)) + "Bit";
        }


        /// <summary>
        /// Each code is log2(count) − 6. For example, 512 = 2^9 gives 9 − 6 = 3. The table is
        /// rebuilt on every call.
        /// </summary>
        private bool TryChangeVal(ushort val, out byte code)
        {
            Dictionary<ushort, byte> d = new Dictionary<ushort, byte>();
            d.Add(64, 0);
            d.Add(128, 1);
            d.Add(256, 2);
            d.Add(512, 3);
            d.Add(1024, 4);
            d.Add(2048, 5);
            // Only 64, 128, 256, 512, 1024 and 2048 have a code (0 to 5); any other count has none.
            return d.TryGetValue(val, out code);
        }


        private bool CheckParamIsValid()
        {

            // There is nothing to check without a board or a filled refresh list, or while the
            // gray box is empty.
            if ((_scanBdProperty == null) || comboBox_RefreshRate.Items.Count <= 0 || numericUpDown_GraySteps.Text == "")
            {
                return false;
            }

            float i_numericUpDown_GraySteps = float.Parse(numericUpDown_GraySteps.Value.ToString());
            // Unboxes the item that InitRefreshRate added as FieldRate times a float multiplier.
            float i_comboBox_RefreshRate = (float)comboBox_RefreshRate.SelectedItem;
            // 16-bit gray at exactly 3840 Hz is rejected, for example a 60 Hz field at ×64 or a
            // 120 Hz field at ×32.
            if (i_numericUpDown_GraySteps == 16 && i_comboBox_RefreshRate == 3840)
            {
                return false;
            }
            // An efficiency above 1 (100%) cannot be met, so it fails.
            if (_chipInfo.ScanBdCap.BrightEfficiency > 1)
            {
                return false;
            }
            return true;
        }

        private void SetParametesValid27002S(bool isValid)
        {
            // Both controls receive the same flag.
            SetParametesValid(SBCapNameType.GrayScale, numericUpDown_GraySteps, isValid);
            SetParametesValid(SBCapNameType.RefreshRate, comboBox_RefreshRate, isValid);
        }
        /// <summary>
        /// CheckParamIsValidbrightEff
        /// </summary>
        /// <returns></returns>
        private bool CheckParamIsValidbrightEff()
        {
            if (_scanBdProperty == null)
            {
                return false;
            }
            // A negative efficiency is stored as 0, so the label never shows a negative
            // percentage.
            if (_scanBdCapability.BrightEfficiency >= 0)
            {
                brightEff = _scanBdCapability.BrightEfficiency;
            }
            else
            {
                brightEff = 0;
            }
            float fb = brightEff * 100;
            // Only 45% to 85% passes, the bounds included.
            if (fb > 85 || fb < 45)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// CheckParamIsValidblankTime
        /// </summary>
        /// <returns></returns>
        private bool CheckParamIsValidblankTime()
        {
            // The result is stored in blankTime even when it falls outside the accepted range; the
            // label shows it either way.
            if (_scanBdProperty == null)
            {
                return false;
            }
            //帧周期时间=1000/场频
            float i_FieldPeriod = (float)(1000f / this._senderProperty.FieldRate);
            //帧起始时间 =(帧起始时间参数x0.8+5)/1000
            float i_FrameStartTime = (float)((((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).FrameStartTime * 0.8 + 5) / 1000);
            //扫描周期数
            float i_ScanCycleValue = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ScanType;
            //扫描场间消隐时间 =(参数+1)x50/100
            float i_MiddleBlankingPeriod = (((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ScanBetweenTime + 1f) * 50f / 100f;
            //消影时间 =参数+1
            float i_PixelShadingTime = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ShadowEliminationTime + 1;
            //预充电时间 =参数+1
            float i_ClaPrechargeTime = (float)((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).PrechargeTime + 1;
            //中间消隐时间=扫描场间消隐时间+消影时间+预充电时间
            float i_MiddleBlankingTime = (float)(i_MiddleBlankingPeriod + i_PixelShadingTime + i_ClaPrechargeTime);
            //场周期数
            float i_VsCount = _scanBdProperty.RefNumPerVs;
            //亮度有效时间 =亮度有效率x1000/场频
            float i_BrightEffPeriod = this.brightEff * (float)(1000f / this._senderProperty.FieldRate);
            //设置帧黑场时间
            this.blankTime = i_FieldPeriod - i_FrameStartTime - (i_ScanCycleValue * i_MiddleBlankingTime * i_VsCount / 10000) - i_BrightEffPeriod;
            // The scan-interval, shadow and precharge terms add up in units of 100 ns, matching
            // the combo items (code k shows (k+1)×100 ns, or (k+1)×50 ns for the scan interval).
            // Dividing by 10000 turns those units into ms. Example: 60 Hz, all codes 0, scan type
            // 32, 16 refreshes and efficiency 0.8 give 16.667 − 0.005 − 0.128 − 13.333 = 3.20 ms,
            // which is outside 0.01–0.15 ms.
            if (this.blankTime < 0.01 || this.blankTime > 0.15)
            {
                return false;
            }
            return true;

        }

        #region 保存设置控件参数

        /// <summary>
        /// Call this function to save the parameters
        /// </summary>
        public void SaveParameter()
        {
            // Each Save writes the current selection as a code into ChipPropey or the board; all
            // of them are skipped while _bInitControl is set.
            SaveRefreshRate();
            SavegclkFreq();
            SavePrechargeTime();
            SaveFrameStartTime();
            SaveScanBetweenTime();
            SaveShadowEliminationTime();
            SaveGraySteps();
        }
        #endregion

        #region 初始化界面控件
        private void InitRefreshRate()
        {
            comboBox_RefreshRate.Items.Clear();
            // The three rates are the field rate times 16, 32 and 64, for example 960, 1920 and
            // 3840 Hz at 60 Hz. Their order must match the 16/32/64 index mapping in
            // UpdateRefreshRate and SaveRefreshRate.
            comboBox_RefreshRate.Items.Add(_senderProperty.FieldRate * 16f);
            comboBox_RefreshRate.Items.Add(_senderProperty.FieldRate * 32f);
            comboBox_RefreshRate.Items.Add(_senderProperty.FieldRate * 64f);
        }
        private void InitgclkFreq()
        {
            comboBox_gclkFreq.Items.Clear();
            // The list runs from 10 to 160 MHz, so the stored F_gclk code is 4 − index: 160 MHz is
            // code 0 and 10 MHz is code 4.
            comboBox_gclkFreq.Items.Add(10);
            comboBox_gclkFreq.Items.Add(20);
            comboBox_gclkFreq.Items.Add(40);
            comboBox_gclkFreq.Items.Add(80);
            comboBox_gclkFreq.Items.Add(160);
        }
        private void InitPrechargeTime()
        {
            comboBox_PrechargeTime.Items.Clear();
            // 32 entries: code k means (k+1)×100 ns, so 0 is 100 ns and 31 is 3200 ns.
            for (int i = 1; i < 33; i++)
            {
                comboBox_PrechargeTime.Items.Add(i * 100);
            }
        }
        private void InitFrameStartTime()
        {
            comboBox_FrameStartTime.Items.Clear();
            // Entry k is 5 + 0.8k µs, the same expression the blank-time formula applies to the
            // stored code.
            comboBox_FrameStartTime.Items.Add(5.0);
            comboBox_FrameStartTime.Items.Add(5.8);
            comboBox_FrameStartTime.Items.Add(6.6);
            comboBox_FrameStartTime.Items.Add(7.4);
        }
        private void InitScanBetweenTime()
        {
            comboBox_ScanBetweenTime.Items.Clear();
            // 12 entries: code k means (k+1)×50 ns, from 50 ns up to 600 ns.
            for (int i = 1; i < 13; i++)
            {
                comboBox_ScanBetweenTime.Items.Add(50 * i);
            }
        }
        private void InitShadowEliminationTime()
        {
            comboBox_ShadowEliminationTime.Items.Clear();
            // Same 100–3200 ns layout as precharge, 32 entries.
            for (int i = 1; i < 33; i++)
            {
                comboBox_ShadowEliminationTime.Items.Add(i * 100);
            }
        }
       
        #endregion

        #region 更新界面空间的值


        private void UpdateRefreshRate()
        {
            // Set before the selection changes, so the Save method that the change event triggers
            // returns early, while the event still calls UpdateCapability.
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            int iIndex;
            // A RefNumPerVs other than 16, 32 or 64 selects the ×16 entry; the stored value itself
            // is not rewritten because saving is suppressed.
            if (_scanBdProperty.RefNumPerVs == 16)
            {
                iIndex = 0;
            }
            else if (_scanBdProperty.RefNumPerVs == 32)
            {
                iIndex = 1;
            }
            else if (_scanBdProperty.RefNumPerVs == 64)
            {
                iIndex = 2;
            }
            else
            {
                iIndex = 0;
            }
            comboBox_RefreshRate.SelectedIndex = iIndex;
            // The stored GraySteps must lie within 13–16, because NumericUpDown rejects values
            // outside its Minimum and Maximum.
            numericUpDown_GraySteps.Value = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).GraySteps;
            _bInitControl = false;
        }
        private void UpdategclkFreq()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            // Inverse of SavegclkFreq. F_gclk must be 0–4 to give a valid index into the five
            // frequencies.
            int iIndex = 4 - ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).F_gclk;
            comboBox_gclkFreq.SelectedIndex = iIndex;
            _bInitControl = false;
        }
        private void UpdatePrechargeTime()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            int iIndex = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).PrechargeTime;
            // The stored code is used directly as the index and must be 0–31.
            comboBox_PrechargeTime.SelectedIndex = iIndex;
            _bInitControl = false;
        }

        private void UpdateFrameStartTime()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            int iIndex = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).FrameStartTime;
            // The stored code is the index and must be 0–3.
            comboBox_FrameStartTime.SelectedIndex = iIndex;
            _bInitControl = false;
        }
        private void UpdateScanBetweenTime()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            int iIndex = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ScanBetweenTime;
            // The stored code is the index and must be 0–11.
            comboBox_ScanBetweenTime.SelectedIndex = iIndex;
            _bInitControl = false;
        }
        private void UpdateShadowEliminationTime()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            int iIndex = ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ShadowEliminationTime;
            // The stored code is the index and must be 0–31.
            comboBox_ShadowEliminationTime.SelectedIndex = iIndex;
            _bInitControl = false;
        }

        #endregion

        #region 保存属性值

        /// <summary>
        /// SaveRefreshRate
        /// </summary>
        private void SaveRefreshRate()
        {
            // Skips writing back selections that UpdateRefreshRate made in code.
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;
            }

            int iSelIndex = 0;
            if (comboBox_RefreshRate.SelectedIndex != -1)
            {
                iSelIndex = comboBox_RefreshRate.SelectedIndex;
            }
            // Index 2 is bumped to 3, so (index+1)×16 gives 16, 32 or 64 refreshes per field for
            // indices 0, 1 and 2. With no selection the index stays 0, giving 16.
            if (iSelIndex == 2)
            {
                iSelIndex++;
            }
            _scanBdProperty.RefNumPerVs = (iSelIndex + 1) * 16;
        }
        private void SavegclkFreq()
        {
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;
            }

            int iSelIndex = 0;
            if (comboBox_gclkFreq.SelectedIndex != -1)
            {
                iSelIndex = comboBox_gclkFreq.SelectedIndex;
            }

            ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).F_gclk = 4 - iSelIndex;
        }
        private void SavePrechargeTime()
        {
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;
            }

            int iSelIndex = 0;
            if (comboBox_PrechargeTime.SelectedIndex != -1)
            {
                iSelIndex = comboBox_PrechargeTime.SelectedIndex;
            }

            ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).PrechargeTime = iSelIndex;
        }
        private void SaveFrameStartTime()
        {
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;
            }

            // With no selection, code 1 is stored, which is 5.8 µs.
            int iSelIndex = 1;
            if (comboBox_FrameStartTime.SelectedIndex != -1)
            {
                iSelIndex = comboBox_FrameStartTime.SelectedIndex;
            }

            ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).FrameStartTime = iSelIndex;
        }
        private void SaveScanBetweenTime()
        {
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;
            }

            // With no selection, code 1 is stored, which is 100 ns.
            int iSelIndex = 1;
            if (comboBox_ScanBetweenTime.SelectedIndex != -1)
            {
                iSelIndex = comboBox_ScanBetweenTime.SelectedIndex;
            }

            ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ScanBetweenTime = iSelIndex;
        }
        private void SaveShadowEliminationTime()
        {
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;
            }

            // With no selection, code 1 is stored, which is 200 ns.
            int iSelIndex = 1;
            if (comboBox_ShadowEliminationTime.SelectedIndex != -1)
            {
                iSelIndex = comboBox_ShadowEliminationTime.SelectedIndex;
            }

            ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).ShadowEliminationTime = iSelIndex;
        }
        private void SaveGraySteps()
        {
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;
            }
            ((ChipNT27002SRGBVExtendProperty)_scanBdProperty.ChipPropey).GraySteps = (int)numericUpDown_GraySteps.Value;
        }

        #endregion

        #region 界面空间值变更

        /// <summary>
        /// Every handler saves before recomputing, so UpdateCapability sees the new code in
        /// ChipPropey.
        /// </summary>
        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavegclkFreq();
            UpdateCapability();
        }
        private void comboBox_PrechargeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePrechargeTime();
            UpdateCapability();
        }
        /// <summary>
        /// GraySteps is saved here, while GrayDepth and GclkNumPerScan are rewritten inside
        /// UpdateCapability from the same up-down.
        /// </summary>
        private void numericUpDown_GraySteps_ValueChanged(object sender, EventArgs e)
        {
            SaveGraySteps();
            UpdateCapability();
        }
        private void comboBox_FrameStartTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveFrameStartTime();
            UpdateCapability();
        }
        private void comboBox_ScanBetweenTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanBetweenTime();
            UpdateCapability();
        }
        private void comboBox_ShadowEliminationTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shadow code goes straight into the blank-time formula, so the displayed blank
            // time changes with every selection.
            SaveShadowEliminationTime();
            UpdateCapability();
        }


        #endregion
    }
}
