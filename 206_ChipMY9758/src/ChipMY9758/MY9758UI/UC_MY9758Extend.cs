/*
 * Edits the chip-specific register settings for one RGB chip type and sends them to the hardware.
 * The control keeps a private clone of the chip property in _extendProperty and shows it in one of
 * two views: a normal panel with per-colour numeric and drop-down fields, or an advanced panel of
 * six raw register-group editors. Switching views with the mode button first converts whatever the
 * user edited in the view being left into the property, then refreshes the other view.
 * SaveDataParam reads the active view back into the property, derives sub-field and scan-count
 * values from the scan board, and copies the result into the board's chip property. Sending calls
 * SaveDataParam first, then issues three write requests whose completion callback reports the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using ChipMY9758.MY9758;
using Nova.Message.Common;
using SyveTra.GigabitSystem;
using Nova.IO.Port;
using Nova.Windows.Forms;

namespace ChipMY9758.MY9758UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MY9758Extend : UC_ChipExtendBase
    {
        #region 变量定义
        /// <summary>
        /// 逐点校正配置数据
        /// </summary>
        ChipMY9758RGBVExtendProperty _extendProperty = new ChipMY9758RGBVExtendProperty();

        /// <summary>
        /// 扩展属性
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 是否点击“高级模式”按钮，避免在进入该界面时，启用该页面，出现数据初始化错误
        /// </summary>
        bool _isClick = false;
        #endregion
        #region 属性
        /// <summary>
        /// Version value reported to the base class for this chip library; it is a fixed 0.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Gives the host the scan board property with this control's chip settings attached, and
        /// takes in a new one when the host loads a configuration.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Re-attaching on every read means the board handed out always points at the
                // current _extendProperty, even after the setter kept an older object.
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // A clone is kept only when the incoming chip property has the matching type, so
                // edits here stay separate from the caller's object until SaveDataParam copies
                // them back; any other type leaves the existing _extendProperty in place.
                if (value.ChipPropey is ChipMY9758RGBVExtendProperty)
                {
                    _extendProperty = ((ChipMY9758RGBVExtendProperty)(value.ChipPropey as ChipMY9758RGBVExtendProperty).Clone());
                }
                // The board itself is stored by reference whether or not its chip property
                // matched, so later reads of StandardLedModuleProp and SubFields see the caller's
                // live object.
                _scanBoardProperty = value;
            }
        }
        #endregion
        /// <summary>
        /// Builds the designer controls, tags the control with its chip type, and fills the
        /// drop-down lists; Load, not the constructor, puts property values into the controls.
        /// </summary>
        public UC_MY9758Extend()
        {
            InitializeComponent();
            ChipType = ChipType.RGBVChip_MY9758;
            // Must run after InitializeComponent because it binds data sources to the combo boxes
            // created there.
            InitialEnergySaving();
        }
        

        #region 下拉列表初始化
        /// <summary>
        /// 控件——下拉框初始化
        /// </summary>
        BindingSource _crossEliminateBind = new BindingSource();
        /// <summary>
        /// 控件——下拉框初始化
        /// </summary>
        BindingSource _gCKDoubFrequencyBind = new BindingSource();
        /// <summary>
        /// 黑屏模式存取
        /// </summary>
        BindingSource _blackEnergySavingBind = new BindingSource();
        /// <summary>
        /// DCLK模式存取
        /// </summary>
        BindingSource _dclkModeBind = new BindingSource();
        /// <summary>
        /// 扫描顺序存取
        /// </summary>
        BindingSource _scanningSequenceBind = new BindingSource();

        /// <summary>
        /// Display texts for the two-state drop-downs: index 0 is the "off" entry and index 1 the
        /// "on" entry, matching the Close/Open order used below.
        /// </summary>
        string[] _strOpenMode = { "关闭", "开启" };
        string[] _strdclkMode = { "一般", "快速" };
        string[] _strscanningSequence = { "顺序1", "顺序2", "顺序3" };

        /// <summary>
        /// 芯片节能区域下拉初始化
        /// </summary>
        private void InitialEnergySaving()
        {
            // Scratch text reused for each DCLK and scan-order entry name below.
            string strValue = "";
            //开路十字消除
            _crossEliminateBind.Clear();
            this.comboBox_CrossEliminate.Items.Clear();
            // Close is added before Open so that list index 0 means Close and index 1 means Open;
            // UpdateNormalUI chooses the index from the stored value on that assumption.
            _crossEliminateBind.Add(new ComboBoxDataSet(_strOpenMode[0], (int)CrossEliminate.Close));
            _crossEliminateBind.Add(new ComboBoxDataSet(_strOpenMode[1], (int)CrossEliminate.Open));

            this.comboBox_CrossEliminate.DisplayMember = "Name";
            this.comboBox_CrossEliminate.ValueMember = "Data";
            // DisplayMember and ValueMember are set before DataSource so the list shows each
            // entry's Name and reports its Data as the selected value from the moment it is bound.
            this.comboBox_CrossEliminate.DataSource = _crossEliminateBind;
            // Starts on the Close entry until Load replaces it with the stored value.
            this.comboBox_CrossEliminate.SelectedIndex = 0;

            //GCLK倍频
            _gCKDoubFrequencyBind.Clear();
            this.comboBox__GCKDoubFrequency.Items.Clear();
            // Same Close-then-Open order as the cross-eliminate list, so UpdateNormalUI's 0/1
            // index choice fits this list too.
            _gCKDoubFrequencyBind.Add(new ComboBoxDataSet(_strOpenMode[0], (int)GCKDoubFrequency.Close));
            _gCKDoubFrequencyBind.Add(new ComboBoxDataSet(_strOpenMode[1], (int)GCKDoubFrequency.Open));

            this.comboBox__GCKDoubFrequency.DisplayMember = "Name";
            this.comboBox__GCKDoubFrequency.ValueMember = "Data";
            this.comboBox__GCKDoubFrequency.DataSource = _gCKDoubFrequencyBind;
            this.comboBox__GCKDoubFrequency.SelectedIndex = 0;


            //黑屏节能
            _blackEnergySavingBind.Clear();
            this.comboBox_BlackEnergySaving.Items.Clear();
            // Same Close-then-Open order; index 0 is the off state.
            _blackEnergySavingBind.Add(new ComboBoxDataSet(_strOpenMode[0], (int)BlackEnergySaving.Close));
            _blackEnergySavingBind.Add(new ComboBoxDataSet(_strOpenMode[1], (int)BlackEnergySaving.Open));

            this.comboBox_BlackEnergySaving.DisplayMember = "Name";
            this.comboBox_BlackEnergySaving.ValueMember = "Data";
            this.comboBox_BlackEnergySaving.DataSource = _blackEnergySavingBind;
            this.comboBox_BlackEnergySaving.SelectedIndex = 0;

            //DCLK模式设置
            _dclkModeBind.Clear();
            this.comboBox_DCLKMode.Items.Clear();
            strValue = "一般";
            // The general mode entry is index 0 and the fast entry index 1; UpdateNormalUI picks
            // index 1 only when the stored DCLK mode equals the Fast value.
            ComboBoxDataSet typeGreneral = new ComboBoxDataSet((strValue), (int)_3817TestMode.GrenralMode);
            _dclkModeBind.Add(typeGreneral);

            strValue = "快速";
            ComboBoxDataSet typeFast = new ComboBoxDataSet((strValue), (int)_3817TestMode.Fast);
            _dclkModeBind.Add(typeFast);
            this.comboBox_DCLKMode.DisplayMember = "Name";
            this.comboBox_DCLKMode.ValueMember = "Data";
            // Binding here makes SelectedItem a ComboBoxDataSet, which GetNormalFromUI casts to
            // read the Data value.
            this.comboBox_DCLKMode.DataSource = _dclkModeBind;
            //默认设置为普通模式
            this.comboBox_DCLKMode.SelectedIndex = 0;

            //扫描顺序
            _scanningSequenceBind.Clear();
            this.comboBox_ScanningSequence.Items.Clear();
            strValue = "顺序1";
            // Entries are added in Sequence1, Sequence2, Sequence3 order so indices 0, 1 and 2
            // line up with the switch in UpdateNormalUI.
            ComboBoxDataSet Sequence1 = new ComboBoxDataSet((strValue), (int)ScanSequence.Sequence1);
            _scanningSequenceBind.Add(Sequence1);

            strValue = "顺序2";
            ComboBoxDataSet Sequence2 = new ComboBoxDataSet((strValue), (int)ScanSequence.Sequence2);
            _scanningSequenceBind.Add(Sequence2);

            strValue = "顺序3";
            ComboBoxDataSet Sequence3 = new ComboBoxDataSet((strValue), (int)ScanSequence.Sequence3);
            _scanningSequenceBind.Add(Sequence3);

            this.comboBox_ScanningSequence.DisplayMember = "Name";
            this.comboBox_ScanningSequence.ValueMember = "Data";
            this.comboBox_ScanningSequence.DataSource = _scanningSequenceBind;
            //默认设置为顺序1
            this.comboBox_ScanningSequence.SelectedIndex = 0;
        }
        #endregion
        #region UI
        /// <summary>
        /// 初始化UI
        /// </summary>
        private void UC_MY9758Extend_Load(object sender, EventArgs e)
        {
            // Runs once when the control loads: sets the gain control's step info and gains, fills
            // both views from the same property, then chooses which view to show.
            InitCurrentGain(this._extendProperty);

            //更新普通UI
            UpdateNormalUI(this._extendProperty);

            //更新高级UI
            UpdateAdvancedUI(this._extendProperty);
            // _isClick is still false here, so UpDateModel only sets the button text and panel
            // visibility and skips the view-to-property conversion that a real mode switch
            // performs.
            this.UpDateModel(this._extendProperty.IsAdvancedMode);
            // Places the panels for the stored mode: advanced moves panel_expert to the left and
            // hides panel_Normal; normal parks panel_expert at x 660, beside panel_Normal.
            this.SetPanelLocal(this._extendProperty.IsAdvancedMode);
            // Narrows the control from the designer's 1304 pixels to 654, so a panel parked at x
            // 660 falls outside the visible area.
            Size = new Size(654, Size.Height);
        }

        /// <summary>
        /// 初始化电流增益控件
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipMY9758RGBVExtendProperty extendProperty)
        {
            // Stops before touching the gain control when the property or any of its three colour
            // channels is missing.
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // The step info is assigned before the gains are set, so the gain control already has
            // the step settings when it receives the values.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;  // 步进设置
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新普通UI
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateNormalUI(ChipMY9758RGBVExtendProperty extendProperty)
        {
            // Same guard as the other helpers: a missing property or missing colour channel leaves
            // every control unchanged.
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            // Each colour has its own value for these per-channel rows; red, green and blue
            // controls read from the matching channel object.
            SetNumericUpDownControlValue(numericUpDown_CurrentSetR1, extendProperty.RedExtendProperty.CurrentSetting_1);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetG1, extendProperty.GreenExtendProperty.CurrentSetting_1);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetB1, extendProperty.BlueExtendProperty.CurrentSetting_1);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetR2, extendProperty.RedExtendProperty.CurrentSetting_2);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetG2, extendProperty.GreenExtendProperty.CurrentSetting_2);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetB2, extendProperty.BlueExtendProperty.CurrentSetting_2);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetR3, extendProperty.RedExtendProperty.CurrentSetting_3);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetG3, extendProperty.GreenExtendProperty.CurrentSetting_3);
            SetNumericUpDownControlValue(numericUpDown_CurrentSetB3, extendProperty.BlueExtendProperty.CurrentSetting_3);

            SetNumericUpDownControlValue(numericUpDown_RConductionMode, extendProperty.RedExtendProperty.ConductionMode);
            SetNumericUpDownControlValue(numericUpDown_GConductionMode, extendProperty.GreenExtendProperty.ConductionMode);
            SetNumericUpDownControlValue(numericUpDown_BConductionMode, extendProperty.BlueExtendProperty.ConductionMode);
            SetNumericUpDownControlValue(numericUpDown_RTimeSharing, extendProperty.RedExtendProperty.TimeSharing);
            SetNumericUpDownControlValue(numericUpDown_GTimeSharing, extendProperty.GreenExtendProperty.TimeSharing);
            SetNumericUpDownControlValue(numericUpDown_BTimeSharing, extendProperty.BlueExtendProperty.TimeSharing);
            SetNumericUpDownControlValue(numericUpDown_RDownVanishingShadow, extendProperty.RedExtendProperty.DownVanishingShadow);
            SetNumericUpDownControlValue(numericUpDown_GDownVanishingShadow, extendProperty.GreenExtendProperty.DownVanishingShadow);
            SetNumericUpDownControlValue(numericUpDown_BDownVanishingShadow, extendProperty.BlueExtendProperty.DownVanishingShadow);
            SetNumericUpDownControlValue(numericUpDown_RSquareGhost, extendProperty.RedExtendProperty.SquareGhost);
            SetNumericUpDownControlValue(numericUpDown_GSquareGhost, extendProperty.GreenExtendProperty.SquareGhost);
            SetNumericUpDownControlValue(numericUpDown_BSquareGhost, extendProperty.BlueExtendProperty.SquareGhost);
            SetNumericUpDownControlValue(numericUpDown_RFirstCompensate, extendProperty.RedExtendProperty.FirstCompensate);
            SetNumericUpDownControlValue(numericUpDown_GFirstCompensate, extendProperty.GreenExtendProperty.FirstCompensate);
            SetNumericUpDownControlValue(numericUpDown_BFirstCompensate, extendProperty.BlueExtendProperty.FirstCompensate);
            SetNumericUpDownControlValue(numericUpDown_RCompensation_crude, extendProperty.RedExtendProperty.Compensation_crude);
            SetNumericUpDownControlValue(numericUpDown_GCompensation_crude, extendProperty.GreenExtendProperty.Compensation_crude);
            SetNumericUpDownControlValue(numericUpDown_BCompensation_crude, extendProperty.BlueExtendProperty.Compensation_crude);
            SetNumericUpDownControlValue(numericUpDown_RCompensation_fine, extendProperty.RedExtendProperty.Compensation_fine);
            SetNumericUpDownControlValue(numericUpDown_GCompensation_fine, extendProperty.GreenExtendProperty.Compensation_fine);
            SetNumericUpDownControlValue(numericUpDown_BCompensation_fine, extendProperty.BlueExtendProperty.Compensation_fine);
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimization, extendProperty.RedExtendProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimization, extendProperty.GreenExtendProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimization, extendProperty.BlueExtendProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_RCouplingStrengthen, extendProperty.RedExtendProperty.CouplingStrengthen);
            SetNumericUpDownControlValue(numericUpDown_GCouplingStrengthen, extendProperty.GreenExtendProperty.CouplingStrengthen);
            SetNumericUpDownControlValue(numericUpDown_BCouplingStrengthen, extendProperty.BlueExtendProperty.CouplingStrengthen);
            SetNumericUpDownControlValue(numericUpDown_RFineTuning_1, extendProperty.RedExtendProperty.FineTuning_1);
            SetNumericUpDownControlValue(numericUpDown_GFineTuning_1, extendProperty.GreenExtendProperty.FineTuning_1);
            SetNumericUpDownControlValue(numericUpDown_BFineTuning_1, extendProperty.BlueExtendProperty.FineTuning_1);
            SetNumericUpDownControlValue(numericUpDown_RFineTuning_2, extendProperty.RedExtendProperty.FineTuning_2);
            SetNumericUpDownControlValue(numericUpDown_GFineTuning_2, extendProperty.GreenExtendProperty.FineTuning_2);
            SetNumericUpDownControlValue(numericUpDown_BFineTuning_2, extendProperty.BlueExtendProperty.FineTuning_2);
            SetNumericUpDownControlValue(numericUpDown_RFineTuning_3, extendProperty.RedExtendProperty.FineTuning_3);
            SetNumericUpDownControlValue(numericUpDown_GFineTuning_3, extendProperty.GreenExtendProperty.FineTuning_3);
            SetNumericUpDownControlValue(numericUpDown_BFineTuning_3, extendProperty.BlueExtendProperty.FineTuning_3);
            SetNumericUpDownControlValue(numericUpDown_RDetectionPosition, extendProperty.RedExtendProperty.DetectionPosition);
            SetNumericUpDownControlValue(numericUpDown_GDetectionPosition, extendProperty.GreenExtendProperty.DetectionPosition);
            SetNumericUpDownControlValue(numericUpDown_BDetectionPosition, extendProperty.BlueExtendProperty.DetectionPosition);

            // Any nonzero stored value selects index 1 (the on entry); only exactly 0 selects the
            // off entry.
            this.comboBox_CrossEliminate.SelectedIndex = extendProperty.RedExtendProperty.CrossEliminate == 0 ? 0 : 1;
            this.comboBox_BlackEnergySaving.SelectedIndex = extendProperty.RedExtendProperty.BlackEnergySaving == 0 ? 0 : 1;
            this.comboBox__GCKDoubFrequency.SelectedIndex = extendProperty.RedExtendProperty.GCKDoubFrequency == 0 ? 0 : 1;

            // These single-control settings are read from the red channel only; GetNormalFromUI
            // writes the same value to all three channels, so the channels normally agree.
            SetNumericUpDownControlValue(numericUpDown_DynamicEnergySaving, extendProperty.RedExtendProperty.DynamicEnergySaving);
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformity, extendProperty.RedExtendProperty.LowAshUniformity);
            SetNumericUpDownControlValue(numericUpDown_GrayScaleUpgrade, extendProperty.RedExtendProperty.GrayScaleUpgrade);
            SetNumericUpDownControlValue(numericUpDown_NonIntegerGrayScale, extendProperty.RedExtendProperty.NonIntegerGrayScale);
            SetNumericUpDownControlValue(numericUpDown_VanishingShadowTime, extendProperty.RedExtendProperty.VanishingShadowTime);
            SetNumericUpDownControlValue(numericUpDown_UplinkMode, extendProperty.RedExtendProperty.UplinkMode);
            SetNumericUpDownControlValue(numericUpDown_UpVanishingShadow, extendProperty.RedExtendProperty.UpVanishingShadow);
            SetNumericUpDownControlValue(numericUpDown_CompensateTime, extendProperty.RedExtendProperty.CompensateTime);
            SetNumericUpDownControlValue(numericUpDown_CompensationMode, extendProperty.RedExtendProperty.CompensationMode);
            SetNumericUpDownControlValue(numericUpDown_CompensationCapacity, extendProperty.RedExtendProperty.CompensationCapacity);

            // Only the exact Fast value selects index 1; every other value shows the general
            // entry.
            this.comboBox_DCLKMode.SelectedIndex = _extendProperty.DCLKMode == (int)_3817TestMode.Fast ? 1 : 0;
            // Scan order is read from the green channel; Sequence1 maps to index 0, Sequence2 to
            // index 1, and any other value, including an unknown one, falls to index 2.
            switch (extendProperty.GreenExtendProperty.ScanningSequence)
            {
                case (int)ScanSequence.Sequence1:
                    this.comboBox_ScanningSequence.SelectedIndex = 0;
                    break;
                case (int)ScanSequence.Sequence2:
                    this.comboBox_ScanningSequence.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox_ScanningSequence.SelectedIndex = 2;
                    break;
            }
            // The gains are applied again here so that refreshing the normal view after a mode
            // switch or a default reset also updates the gain control.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新高级UI
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateAdvancedUI(ChipMY9758RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // Takes the property apart into six register groups, indexed 0 to 5, one for each
            // register editor in the advanced panel.
            byte[] groupbytes0 = extendProperty.GetOneGroupBytes(0);
            byte[] groupbytes1 = extendProperty.GetOneGroupBytes(1);
            byte[] groupbytes2 = extendProperty.GetOneGroupBytes(2);
            byte[] groupbytes3 = extendProperty.GetOneGroupBytes(3);
            byte[] groupbytes4 = extendProperty.GetOneGroupBytes(4);
            byte[] groupbytes5 = extendProperty.GetOneGroupBytes(5);

            // Group index and editor order must stay paired (0 to First through 5 to Sixth),
            // mirroring GetAdvancedFromUI, or values would move between groups on a round trip.
            uC_ChipExtendRegFirst.UpdataRegValue(groupbytes0);
            uC_ChipExtendRegSecond.UpdataRegValue(groupbytes1);
            uC_ChipExtendRegThird.UpdataRegValue(groupbytes2);
            uC_ChipExtendRegFourth.UpdataRegValue(groupbytes3);
            uC_ChipExtendRegFifth.UpdataRegValue(groupbytes4);
            uC_ChipExtendRegSixth.UpdataRegValue(groupbytes5);
        }

        /// <summary>
        /// 更新为“普通模式”或为“高级模式”
        /// </summary>
        private void UpDateModel(bool enable)
        {
            // Does nothing without both a scan board and a chip property, so the mode flag is not
            // changed either.
            if (this._scanBoardProperty == null || this._extendProperty == null)
            {
                return;
            }
            string str = string.Empty;
            // true switches to the advanced view and false to the normal view.
            if (enable)
            {
                // In advanced mode the button offers the way back, so it shows the translated
                // normal-mode text, falling back to the built-in text when the language table has
                // no entry.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable,out str))
                {
                    str = "普通模式";
                }
                this.crystalButton_expert.Text = str;
                this.panel_expert.Visible = true; //高级模式
                // The conversion runs only after a button click; on Load the property already
                // holds the values, and converting would overwrite it from controls that Load has
                // just filled.
                if (this._isClick)
                {
                    SetPanelLocal(true);
                    // Normal fields are read into the property before the register editors are
                    // refreshed, so the advanced view shows what the user just typed in the normal
                    // view.
                    this.GetNormalFromUI(_extendProperty);
                    this.UpdateAdvancedUI(_extendProperty);
                    this._isClick = false;
                }
            }
            else
            {
                // In normal mode the button offers the advanced view, so it shows the translated
                // advanced-mode text or the fallback text.
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable,out str))
                {
                    str = "高级模式";
                }
                this.panel_expert.Visible = false; //普通模式
                this.crystalButton_expert.Text = str;
                if (_isClick)
                {
                    this.SetPanelLocal(false);
                    // Register edits are read back into the property before UpdateNormalUI below,
                    // so the normal fields reflect changes made in the advanced view.
                    this.GetAdvancedFromUI(ref _extendProperty);
                    this._isClick = false;
                }
                // Runs on every switch to normal mode, whether or not it came from a click.
                this.UpdateNormalUI(this._extendProperty);
            }
            // The mode is recorded only after the views are updated; the click handler has already
            // flipped it, so this repeats the same value.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 从高级模式的UI界面中获取逐点校正配置
        /// </summary>
        /// <returns></returns>
        private void GetAdvancedFromUI(ref ChipMY9758RGBVExtendProperty extendProperty)
        {
            // Leaves the property unchanged when it or any colour channel is missing.
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // Reads the raw bytes of each of the six register editors; the property decodes them,
            // so individual fields are rebuilt from the registers rather than from the normal
            // controls.
            byte[] groupbytes0 = this.uC_ChipExtendRegFirst.GetRegValue();
            byte[] groupbytes1 = this.uC_ChipExtendRegSecond.GetRegValue();
            byte[] groupbytes2 = this.uC_ChipExtendRegThird.GetRegValue();
            byte[] groupbytes3 = this.uC_ChipExtendRegFourth.GetRegValue();
            byte[] groupbytes4 = this.uC_ChipExtendRegFifth.GetRegValue();
            byte[] groupbytes5 = this.uC_ChipExtendRegSixth.GetRegValue();
            // Each group index matches the index used with GetOneGroupBytes in UpdateAdvancedUI.
            extendProperty.FromOneGroupBytes(groupbytes0, 0);
            extendProperty.FromOneGroupBytes(groupbytes1, 1);
            extendProperty.FromOneGroupBytes(groupbytes2, 2);
            extendProperty.FromOneGroupBytes(groupbytes3, 3);
            extendProperty.FromOneGroupBytes(groupbytes4, 4);
            extendProperty.FromOneGroupBytes(groupbytes5, 5);
        }

        /// <summary>
        /// 从普通模式UI界面中获取逐点校正配置
        /// </summary>
        /// <returns></returns>
        private void GetNormalFromUI(ChipMY9758RGBVExtendProperty extendProperty)
        {
            // Copies every normal-view control into the property; it is the reverse of
            // UpdateNormalUI.
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            int r = 0, g = 0, b = 0;
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            // The casts stay within byte range because every numeric control has a maximum of 255
            // or less (for example 3 for the current settings and 64 for first compensation) and
            // the default minimum of 0.
            extendProperty.RedExtendProperty.CurrentSetting_1 = (byte)this.numericUpDown_CurrentSetR1.Value;
            extendProperty.GreenExtendProperty.CurrentSetting_1 = (byte)this.numericUpDown_CurrentSetG1.Value;
            extendProperty.BlueExtendProperty.CurrentSetting_1 = (byte)this.numericUpDown_CurrentSetB1.Value;
            extendProperty.RedExtendProperty.CurrentSetting_2 = (byte)this.numericUpDown_CurrentSetR2.Value;
            extendProperty.GreenExtendProperty.CurrentSetting_2 = (byte)this.numericUpDown_CurrentSetG2.Value;
            extendProperty.BlueExtendProperty.CurrentSetting_2 = (byte)this.numericUpDown_CurrentSetB2.Value;
            extendProperty.RedExtendProperty.CurrentSetting_3 = (byte)this.numericUpDown_CurrentSetR3.Value;
            extendProperty.GreenExtendProperty.CurrentSetting_3 = (byte)this.numericUpDown_CurrentSetG3.Value;
            extendProperty.BlueExtendProperty.CurrentSetting_3 = (byte)this.numericUpDown_CurrentSetB3.Value;

            extendProperty.RedExtendProperty.ConductionMode = (byte)this.numericUpDown_RConductionMode.Value;
            extendProperty.GreenExtendProperty.ConductionMode = (byte)this.numericUpDown_GConductionMode.Value;
            extendProperty.BlueExtendProperty.ConductionMode = (byte)this.numericUpDown_BConductionMode.Value;
            extendProperty.RedExtendProperty.TimeSharing = (byte)this.numericUpDown_RTimeSharing.Value;
            extendProperty.GreenExtendProperty.TimeSharing = (byte)this.numericUpDown_GTimeSharing.Value;
            extendProperty.BlueExtendProperty.TimeSharing = (byte)this.numericUpDown_BTimeSharing.Value;
            extendProperty.RedExtendProperty.DownVanishingShadow = (byte)this.numericUpDown_RDownVanishingShadow.Value;
            extendProperty.GreenExtendProperty.DownVanishingShadow = (byte)this.numericUpDown_GDownVanishingShadow.Value;
            extendProperty.BlueExtendProperty.DownVanishingShadow = (byte)this.numericUpDown_BDownVanishingShadow.Value;
            extendProperty.RedExtendProperty.SquareGhost = (byte)this.numericUpDown_RSquareGhost.Value;
            extendProperty.GreenExtendProperty.SquareGhost = (byte)this.numericUpDown_GSquareGhost.Value;
            extendProperty.BlueExtendProperty.SquareGhost = (byte)this.numericUpDown_BSquareGhost.Value;
            extendProperty.RedExtendProperty.FirstCompensate = (byte)this.numericUpDown_RFirstCompensate.Value;
            extendProperty.GreenExtendProperty.FirstCompensate = (byte)this.numericUpDown_GFirstCompensate.Value;
            extendProperty.BlueExtendProperty.FirstCompensate = (byte)this.numericUpDown_BFirstCompensate.Value;
            extendProperty.RedExtendProperty.Compensation_crude = (byte)this.numericUpDown_RCompensation_crude.Value;
            extendProperty.GreenExtendProperty.Compensation_crude = (byte)this.numericUpDown_GCompensation_crude.Value;
            extendProperty.BlueExtendProperty.Compensation_crude = (byte)this.numericUpDown_BCompensation_crude.Value;
            extendProperty.RedExtendProperty.Compensation_fine = (byte)this.numericUpDown_RCompensation_fine.Value;
            extendProperty.GreenExtendProperty.Compensation_fine = (byte)this.numericUpDown_GCompensation_fine.Value;
            extendProperty.BlueExtendProperty.Compensation_fine = (byte)this.numericUpDown_BCompensation_fine.Value;
            extendProperty.RedExtendProperty.CouplingOptimization = (byte)this.numericUpDown_RCouplingOptimization.Value;
            extendProperty.GreenExtendProperty.CouplingOptimization = (byte)this.numericUpDown_GCouplingOptimization.Value;
            extendProperty.BlueExtendProperty.CouplingOptimization = (byte)this.numericUpDown_BCouplingOptimization.Value;
            extendProperty.RedExtendProperty.CouplingStrengthen = (byte)this.numericUpDown_RCouplingStrengthen.Value;
            extendProperty.GreenExtendProperty.CouplingStrengthen = (byte)this.numericUpDown_GCouplingStrengthen.Value;
            extendProperty.BlueExtendProperty.CouplingStrengthen = (byte)this.numericUpDown_BCouplingStrengthen.Value;
            extendProperty.RedExtendProperty.FineTuning_1 = (byte)this.numericUpDown_RFineTuning_1.Value;
            extendProperty.GreenExtendProperty.FineTuning_1 = (byte)this.numericUpDown_GFineTuning_1.Value;
            extendProperty.BlueExtendProperty.FineTuning_1 = (byte)this.numericUpDown_BFineTuning_1.Value;
            extendProperty.RedExtendProperty.FineTuning_2 = (byte)this.numericUpDown_RFineTuning_2.Value;
            extendProperty.GreenExtendProperty.FineTuning_2 = (byte)this.numericUpDown_GFineTuning_2.Value;
            extendProperty.BlueExtendProperty.FineTuning_2 = (byte)this.numericUpDown_BFineTuning_2.Value;
            extendProperty.RedExtendProperty.FineTuning_3 = (byte)this.numericUpDown_RFineTuning_3.Value;
            extendProperty.GreenExtendProperty.FineTuning_3 = (byte)this.numericUpDown_GFineTuning_3.Value;
            extendProperty.BlueExtendProperty.FineTuning_3 = (byte)this.numericUpDown_BFineTuning_3.Value;
            extendProperty.RedExtendProperty.DetectionPosition = (byte)this.numericUpDown_RDetectionPosition.Value;
            extendProperty.GreenExtendProperty.DetectionPosition = (byte)this.numericUpDown_GDetectionPosition.Value;
            extendProperty.BlueExtendProperty.DetectionPosition = (byte)this.numericUpDown_BDetectionPosition.Value;
            // The Data value of the selected entry (the Close or Open enum value) is written to
            // all three channels, since the view has one control per setting.
            extendProperty.RedExtendProperty.CrossEliminate = Convert.ToByte(((ComboBoxDataSet)comboBox_CrossEliminate.SelectedItem).Data);
            extendProperty.GreenExtendProperty.CrossEliminate = Convert.ToByte(((ComboBoxDataSet)comboBox_CrossEliminate.SelectedItem).Data);
            extendProperty.BlueExtendProperty.CrossEliminate = Convert.ToByte(((ComboBoxDataSet)comboBox_CrossEliminate.SelectedItem).Data);
            extendProperty.RedExtendProperty.GCKDoubFrequency = Convert.ToByte(((ComboBoxDataSet)comboBox__GCKDoubFrequency.SelectedItem).Data);
            extendProperty.GreenExtendProperty.GCKDoubFrequency = Convert.ToByte(((ComboBoxDataSet)comboBox__GCKDoubFrequency.SelectedItem).Data);
            extendProperty.BlueExtendProperty.GCKDoubFrequency = Convert.ToByte(((ComboBoxDataSet)comboBox__GCKDoubFrequency.SelectedItem).Data);
            extendProperty.RedExtendProperty.BlackEnergySaving = Convert.ToByte(((ComboBoxDataSet)comboBox_BlackEnergySaving.SelectedItem).Data);
            extendProperty.GreenExtendProperty.BlackEnergySaving = Convert.ToByte(((ComboBoxDataSet)comboBox_BlackEnergySaving.SelectedItem).Data);
            extendProperty.BlueExtendProperty.BlackEnergySaving = Convert.ToByte(((ComboBoxDataSet)comboBox_BlackEnergySaving.SelectedItem).Data);
            // Single shared controls are copied into red, green and blue alike, which keeps the
            // channels consistent for UpdateNormalUI's red-only read.
            extendProperty.RedExtendProperty.DynamicEnergySaving = (byte)this.numericUpDown_DynamicEnergySaving.Value;
            extendProperty.GreenExtendProperty.DynamicEnergySaving = (byte)this.numericUpDown_DynamicEnergySaving.Value;
            extendProperty.BlueExtendProperty.DynamicEnergySaving = (byte)this.numericUpDown_DynamicEnergySaving.Value;
            extendProperty.RedExtendProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;
            extendProperty.GreenExtendProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;
            extendProperty.BlueExtendProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;
            extendProperty.RedExtendProperty.GrayScaleUpgrade = (byte)this.numericUpDown_GrayScaleUpgrade.Value;
            extendProperty.GreenExtendProperty.GrayScaleUpgrade = (byte)this.numericUpDown_GrayScaleUpgrade.Value;
            extendProperty.BlueExtendProperty.GrayScaleUpgrade = (byte)this.numericUpDown_GrayScaleUpgrade.Value;
            extendProperty.RedExtendProperty.NonIntegerGrayScale = (byte)this.numericUpDown_NonIntegerGrayScale.Value;
            extendProperty.GreenExtendProperty.NonIntegerGrayScale = (byte)this.numericUpDown_NonIntegerGrayScale.Value;
            extendProperty.BlueExtendProperty.NonIntegerGrayScale = (byte)this.numericUpDown_NonIntegerGrayScale.Value;
            extendProperty.RedExtendProperty.VanishingShadowTime = (byte)this.numericUpDown_VanishingShadowTime.Value;
            extendProperty.GreenExtendProperty.VanishingShadowTime = (byte)this.numericUpDown_VanishingShadowTime.Value;
            extendProperty.BlueExtendProperty.VanishingShadowTime = (byte)this.numericUpDown_VanishingShadowTime.Value;
            extendProperty.RedExtendProperty.UplinkMode = (byte)this.numericUpDown_UplinkMode.Value;
            extendProperty.GreenExtendProperty.UplinkMode = (byte)this.numericUpDown_UplinkMode.Value;
            extendProperty.BlueExtendProperty.UplinkMode = (byte)this.numericUpDown_UplinkMode.Value;
            extendProperty.RedExtendProperty.UpVanishingShadow = (byte)this.numericUpDown_UpVanishingShadow.Value;
            extendProperty.GreenExtendProperty.UpVanishingShadow = (byte)this.numericUpDown_UpVanishingShadow.Value;
            extendProperty.BlueExtendProperty.UpVanishingShadow = (byte)this.numericUpDown_UpVanishingShadow.Value;
            extendProperty.RedExtendProperty.CompensateTime = (byte)this.numericUpDown_CompensateTime.Value;
            extendProperty.GreenExtendProperty.CompensateTime = (byte)this.numericUpDown_CompensateTime.Value;
            extendProperty.BlueExtendProperty.CompensateTime = (byte)this.numericUpDown_CompensateTime.Value;
            extendProperty.RedExtendProperty.CompensationMode = (byte)this.numericUpDown_CompensationMode.Value;
            extendProperty.GreenExtendProperty.CompensationMode = (byte)this.numericUpDown_CompensationMode.Value;
            extendProperty.BlueExtendProperty.CompensationMode = (byte)this.numericUpDown_CompensationMode.Value;
            extendProperty.RedExtendProperty.CompensationCapacity = (byte)this.numericUpDown_CompensationCapacity.Value;
            extendProperty.GreenExtendProperty.CompensationCapacity = (byte)this.numericUpDown_CompensationCapacity.Value;
            extendProperty.BlueExtendProperty.CompensationCapacity = (byte)this.numericUpDown_CompensationCapacity.Value;
            // DCLK mode is stored on the property itself rather than on a channel.
            this._extendProperty.DCLKMode = Convert.ToByte(((ComboBoxDataSet)comboBox_DCLKMode.SelectedItem).Data);
            // Scan order is written to the green and blue channels; UpdateNormalUI reads it back
            // from green.
            extendProperty.GreenExtendProperty.ScanningSequence = Convert.ToByte(((ComboBoxDataSet)comboBox_ScanningSequence.SelectedItem).Data);
            extendProperty.BlueExtendProperty.ScanningSequence = Convert.ToByte(((ComboBoxDataSet)comboBox_ScanningSequence.SelectedItem).Data);

            // Gains are read from the gain control last, after all register fields, and stored on
            // the property.
            this.uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);

            extendProperty.RedGain = r;
            extendProperty.GreenGain = g;
            extendProperty.BlueGain = b;
        }
        #endregion
        #region 接口
        /// <summary>
        /// Called by the host before saving and by SendExtendData before sending; it pulls the
        /// visible view's values into the property and pushes them into the scan board.
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the active view is read, since the other view may hold values that are out of
            // date until the next mode switch.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(ref _extendProperty); //高级模式
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI(this._extendProperty); // 获取普通数据
                _extendProperty.IsAdvancedMode = false; //普通模式
            }
            // Derives the board's sub-fields from the property's MutiRate; the default-value
            // handler does the reverse with GetMutiRate.
            this._scanBoardProperty.SubFields = _extendProperty.GetSubFields(_extendProperty.MutiRate);
            // The scan count is one less than the integer value of the module's scan type, so a
            // scan type whose value is 16 gives a scan count of 15.
            this._extendProperty.ScanCount = (byte)((int)this._scanBoardProperty.StandardLedModuleProp.ScanType - 1);
            // Copies into the object ChipPropey currently references, so the host's scan board
            // carries the edited settings after this call.
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey); // Copy to 显示发送
        }
        #endregion
        #region 其他
        /// <summary>
        /// 高级模式与普通模式切换
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Setting this flag makes the following UpDateModel call convert data between the two
            // views; UpDateModel clears it again.
            this._isClick = true;
            // Flips the stored mode first, and UpDateModel then switches to that new mode.
            this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 发送扩展数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Save, build and send all happen in SendExtendData; results arrive later through
            // CompleteRequestSendExtendData.
            SendExtendData();
        }

        /// <summary>
        ///  默认数据
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Resets the registers to the property's built-in defaults, then restores the
            // board-dependent values that the reset may not know about.
            _extendProperty.SetChipRegisterDefaultValue();
            // Same rule as SaveDataParam: the scan type's integer value minus one.
            _extendProperty.ScanCount = (byte)((int)this._scanBoardProperty.StandardLedModuleProp.ScanType - 1);
            // MutiRate is rebuilt from the board's current sub-fields so that a later
            // SaveDataParam produces the same SubFields.
            _extendProperty.MutiRate = _extendProperty.GetMutiRate(_scanBoardProperty.SubFields);

            // Refreshes only the view on screen and sets the mode to match it; the hidden view is
            // refreshed on the next mode switch.
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                this.UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                this.UpdateNormalUI(_extendProperty);
            }
        }

        /// <summary>
        /// 发送逐点校正数据
        /// </summary>
        private void SendExtendData()
        {
            // Saving first makes the bytes built below match what the user sees, whichever view is
            // active.
            SaveDataParam();
            CustomTransform.Delay(100, 5);
            // A null special group stops the whole send, so none of the three writes is issued.
            byte[] speGroupBytes = _extendProperty.GetSpecialGroupBytes();
            if (speGroupBytes != null)
            {
                // The three writes go out in this order, and only the last is tagged, so the
                // callback shows a success message only for the final write.
                SendRegDataToHW(0x0200008D, _extendProperty.GetFirstGroupBytes(), "");
                SendRegDataToHW(0x020000EA, _extendProperty.GetSecondGroupBytes(), "");
                SendRegDataToHW(0x1B000000, speGroupBytes, "WriteRegistorData");
            }
        }
        /// <summary>
        /// Wraps one register write into a request packet aimed at the selected port, with the
        /// completion callback attached.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            //发送数据
            ushort highaddr = (ushort)(dataAddr >> 16);
            // The 32-bit address is split into two 16-bit halves: 0x0200008D gives high 0x0200 and
            // low 0x008D, and 0x1B000000 gives high 0x1B00 and low 0x0000.
            ushort lowaddr = (ushort)(dataAddr);
            // The data length is taken from the array, and strTag travels with the request so the
            // callback can tell which write finished.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                0xFE, 0xFF, 0x01, 0xFF, 0xFFFF, highaddr, lowaddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            // The server proxy sends the request; the method returns without waiting for
            // completion.
            this.ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送扩展数据——回调
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can arrive on another thread; message boxes are shown only on the
            // control's own thread.
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                // A write counts as successful only when the ack code is 0, the communication
                // result is SUCCESS and the package result is ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.SUCCESS
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // Untagged writes that succeed stay silent; only the tagged final write brings
                    // up the success box.
                    if (e.Request.Tag == "WriteRegistorData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable,out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "",
                            MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Any failed write, tagged or not, shows the failure box, so one send can
                    // produce several failure messages.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable,out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Re-enters this same method on the UI thread with the original arguments; Invoke
                // blocks until the message box there is closed.
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(handler, new object[] { sender, e });
                return;
            }
        }

        /// <summary>
        /// 设置Panel相对位置
        /// </summary>
        /// <param name="isAdvancedMode">true:高级模式；false:普通模式</param>
        private void SetPanelLocal(bool isAdvancedMode)
        {
            // Advanced mode moves the register panel to the left edge and hides the normal panel,
            // so only one panel shows in the 654-pixel width set on Load.
            if (isAdvancedMode)
            {
                this.panel_expert.Location = new Point(0, 6);
                this.panel_Normal.Visible = false;
            }
            else
            {
                // Normal mode moves the register panel back to x 660, outside the narrowed
                // control, and shows the normal panel again.
                this.panel_expert.Location = new Point(660, 6);
                this.panel_Normal.Visible = true;
            }
        }
        #endregion
    }
}
