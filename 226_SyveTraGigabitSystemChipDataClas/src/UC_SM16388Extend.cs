/*
 * Hosts the chip editor for the SM16388 chip and moves its settings between the controls, the chip
 * property object and the hardware. ScanBdProp loads a cloned chip property, and Load fills either
 * the normal panel (per-colour rows) or the expert panel (seven raw register groups).
 * SaveDataParam reads back whichever panel is active and copies the result into the board
 * property. The send and cross-elimination buttons queue register writes with string tags.
 * CompleteRequestDealing picks up those tags as replies arrive, chaining follow-up writes and
 * showing result messages on the UI thread. The two flags keep a mode switch from losing edits or
 * having its button text rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 自定义芯片扩展设置界面
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_SM16388Extend : UC_ChipExtendBase
    {
        #region Variable
        /// <summary>
        /// Working copy that every panel reads from and writes to. It starts as a fresh instance,
        /// so the control can be shown before ScanBdProp is assigned; the caller's object only
        /// changes when SaveDataParam calls CopyTo.
        /// </summary>
        ChipSM16388RGBVExtendProperty _extendProperty = new ChipSM16388RGBVExtendProperty();
        /// <summary>
        /// Board settings supplied through ScanBdProp. Scan type, sub-fields, gamma values and the
        /// low-gamma flag are read from here when saving, sending or restoring defaults.
        /// </summary>
        ScanBoardProperty             _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Set only by the mode button. UpDateModel then reads the panel being left into
        /// _extendProperty before filling the other one, and clears the flag. On load the flag is
        /// false, so designer defaults are never read back.
        /// </summary>
        bool                          _isClick   = false;
        /// <summary>
        /// True only while UpDateModel runs. It stops crystalButton_Advance_TextChanged from
        /// overwriting the button text that UpDateModel is setting.
        /// </summary>
        bool                          _isInitUI  = false; 
        #endregion

        #region 构造函数及属性


        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SM16388Extend()
        {
            // The designer layout must exist before the combo boxes can be bound below.
            InitializeComponent();
            this.ChipType = ChipType.Chip_SM16388;
            // Binds the three energy-saving combo boxes here, so they have items before
            // UpdateNormalUI first selects a value in them.
            InitialEnergySaving();
        }

        /// <summary>
        /// 界面初始化第一时间处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_SM16388Extend_Load(object sender, EventArgs e)
        {
            // Translates the controls first; Translate then relabels the register editors, and
            // only after that is the active panel filled with data.
            UpdateLanguage();
            Translate();
            InitCurrentGain();
            // Shows the panel that matches the stored mode. Because _isClick is still false,
            // nothing is read back from the panels at this point.
            this.UpDateModel(this._extendProperty.IsAdvancedMode);
            // The low-effect gamma option lives on the board property, not the chip property, so
            // it is loaded separately.
            label_GammaMode.Checked = _scanBoardProperty.IsSetLowEffectGamma;

            // The designer lays the two panels out side by side. Moving the expert panel onto the
            // normal one and narrowing the control to 654 pixels makes them share one spot, so
            // Visible alone decides which one shows.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(654, this.Size.Height) ;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            // This editor always reports library version 0.
            get { return 0; }
        }

        /// <summary>
        /// The getter hands out the live working copy as the board's chip property. The setter
        /// takes a clone instead, so edits stay local until saved.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Attaches the working object itself, without copying it, so callers see the
                // latest in-memory values even before SaveDataParam.
                _scanBoardProperty.ChipPropey = this._extendProperty ;
                return _scanBoardProperty;
            }
            set
            {
                // A chip property of any other type is ignored, and the previous working copy is
                // kept; the board property is still replaced below.
                if (value.ChipPropey is ChipSM16388RGBVExtendProperty)
                {
                    // Clones the incoming object so that edits in this control leave the caller's
                    // instance unchanged until SaveDataParam copies them back.
                    this._extendProperty = (value.ChipPropey as ChipSM16388RGBVExtendProperty).Clone() as ChipSM16388RGBVExtendProperty;
                    // ScanType is an enum: it is cast to int and then to byte. For example, an
                    // enum value of 16 is stored as ScanCount 16.
                    this._extendProperty.ScanCount = (byte)(int)value.StandardLedModuleProp.ScanType;
                    this._extendProperty.SubFields = (byte)value.SubFields;
                }
                // Assigned last, and assigned even when the chip property type did not match.
                this._scanBoardProperty = value;
            }
        }
        #endregion

        #region Override Function

        /// <summary>
        /// 保存参数到芯片扩展属性里
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads only the panel that is active. The values on the hidden panel were already
            // folded into _extendProperty when the mode was last switched.
            if (this._extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
                this._extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                this._extendProperty.IsAdvancedMode = false;
            }
            // Scan count and sub-fields always come from the current board settings, which
            // overrides whatever the chip property held.
            this._extendProperty.SubFields = (byte)this._scanBoardProperty.SubFields;
            this._extendProperty.ScanCount = (byte)(int)this._scanBoardProperty.StandardLedModuleProp.ScanType;
            // The gamma option is stored on the board, not the chip, so it is saved outside
            // CopyTo.
            this._scanBoardProperty.IsSetLowEffectGamma = this.label_GammaMode.Checked;
            // Pushes the finished working copy into the board's chip property object.
            this._extendProperty.CopyTo(this._scanBoardProperty.ChipPropey);
        }

        #endregion

        #region Private Methods

        //翻译原来的硬编码
        private void Translate()
        {
            // Each register editor gets the same language file and proxy name as this control.
            uC_ChipExtendReg1.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg2.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg3.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg4.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg5.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg6.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg7.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            // StrRegList must hold at least seven names: entries 0 to 6 become the titles of
            // register groups one to seven, replacing the designer's Chinese titles.
            this.uC_ChipExtendReg1.RegName = this.StrRegList[0];
            this.uC_ChipExtendReg2.RegName = this.StrRegList[1];
            this.uC_ChipExtendReg3.RegName = this.StrRegList[2];
            this.uC_ChipExtendReg4.RegName = this.StrRegList[3];
            this.uC_ChipExtendReg5.RegName = this.StrRegList[4];
            this.uC_ChipExtendReg6.RegName = this.StrRegList[5];
            this.uC_ChipExtendReg7.RegName = this.StrRegList[6];
        }

        /// <summary>
        /// 初始化电流类型
        /// </summary>
        private void InitCurrentGain()
        {
            // Leaves the gain control untouched when any colour's sub-property is missing. The
            // same four-way null check guards every method that reads or writes per-colour values.
            if (_extendProperty == null ||
                _extendProperty.RedExtendProperty == null ||
                _extendProperty.GreenExtendProperty == null ||
                _extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // The step information is assigned first, and then the red, green and blue gains are
            // shown.
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

        }
        /// <summary>
        /// 初始化节能模式
        /// </summary>
        private List<ComboBoxDataSet> InitEnergySavingList()
        {
            // The shown text and the stored value are offset by one: "1" maps to 0, so a chip
            // value of 2 appears as "3".
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            list.Add(new ComboBoxDataSet("1", 0));
            list.Add(new ComboBoxDataSet("2", 1));
            list.Add(new ComboBoxDataSet("3", 2));
            list.Add(new ComboBoxDataSet("4", 3));
            return list;
        }
        private void InitialEnergySaving()
        {
            // Clears any items first, because a combo box cannot have both a DataSource and
            // manually added items.
            this.comboBox_rEnergySavingMode.Items.Clear();
            this.comboBox_gEnergySavingMode.Items.Clear();
            this.comboBox_bEnergySavingMode.Items.Clear();

            this.comboBox_rEnergySavingMode.DisplayMember = "Name";
            this.comboBox_rEnergySavingMode.ValueMember = "Data";
            // Each combo box gets its own new list. If all three shared one list object, they
            // would share one currency manager, and choosing a mode for one colour would change
            // the others too.
            this.comboBox_rEnergySavingMode.DataSource = this.InitEnergySavingList();

            this.comboBox_gEnergySavingMode.DisplayMember = "Name";
            this.comboBox_gEnergySavingMode.ValueMember = "Data";
            this.comboBox_gEnergySavingMode.DataSource = this.InitEnergySavingList();

            this.comboBox_bEnergySavingMode.DisplayMember = "Name";
            this.comboBox_bEnergySavingMode.ValueMember = "Data";
            this.comboBox_bEnergySavingMode.DataSource = this.InitEnergySavingList();
            
        }

        /// <summary>
        /// 更新高级界面
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Without complete colour data, the register editors keep their current contents.
            if (_extendProperty == null ||
                _extendProperty.RedExtendProperty == null ||
                _extendProperty.GreenExtendProperty == null ||
                _extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // Group indices 0 to 6 match editors uC_ChipExtendReg1 to uC_ChipExtendReg7. The same
            // mapping is used in reverse by GetAdvancedFromUI.
            byte[] bytes1 = _extendProperty.GetOneGroupBytes(0);
            byte[] bytes2 = _extendProperty.GetOneGroupBytes(1);
            byte[] bytes3 = _extendProperty.GetOneGroupBytes(2);
            byte[] bytes4 = _extendProperty.GetOneGroupBytes(3);
            byte[] bytes5 = _extendProperty.GetOneGroupBytes(4);
            byte[] bytes6 = _extendProperty.GetOneGroupBytes(5);
            byte[] bytes7 = _extendProperty.GetOneGroupBytes(6);
            this.uC_ChipExtendReg1.UpdataRegValue(bytes1);
            this.uC_ChipExtendReg2.UpdataRegValue(bytes2);
            this.uC_ChipExtendReg3.UpdataRegValue(bytes3);
            this.uC_ChipExtendReg4.UpdataRegValue(bytes4);
            this.uC_ChipExtendReg5.UpdataRegValue(bytes5);
            this.uC_ChipExtendReg6.UpdataRegValue(bytes6);
            this.uC_ChipExtendReg7.UpdataRegValue(bytes7);
        }

        /// <summary>
        /// 从UI界面获取高级属性
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // The same guard as UpdateAdvancedUI: with incomplete colour data, nothing is written
            // back.
            if (_extendProperty == null ||
                _extendProperty.RedExtendProperty == null ||
                _extendProperty.GreenExtendProperty == null ||
                _extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // Takes the raw bytes from every editor first, then writes them into the property
            // group by group in the same 0 to 6 order.
            byte[] bytes1 = this.uC_ChipExtendReg1.GetRegValue();
            byte[] bytes2 = this.uC_ChipExtendReg2.GetRegValue();
            byte[] bytes3 = this.uC_ChipExtendReg3.GetRegValue();
            byte[] bytes4 = this.uC_ChipExtendReg4.GetRegValue();
            byte[] bytes5 = this.uC_ChipExtendReg5.GetRegValue();
            byte[] bytes6 = this.uC_ChipExtendReg6.GetRegValue();
            byte[] bytes7 = this.uC_ChipExtendReg7.GetRegValue();

            _extendProperty.FromOneGroupBytes(bytes1, 0);
            _extendProperty.FromOneGroupBytes(bytes2, 1);
            _extendProperty.FromOneGroupBytes(bytes3, 2);
            _extendProperty.FromOneGroupBytes(bytes4, 3);
            _extendProperty.FromOneGroupBytes(bytes5, 4);
            _extendProperty.FromOneGroupBytes(bytes6, 5);
            _extendProperty.FromOneGroupBytes(bytes7, 6);
        }

        /// <summary>
        /// 更新普通界面
        /// </summary>
        private void UpdateNormalUI()
        {
            // Without complete colour data the normal panel keeps its current values, and the gain
            // control is not refreshed either.
            if (_extendProperty == null ||
                _extendProperty.RedExtendProperty == null ||
                _extendProperty.GreenExtendProperty == null ||
                _extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            //亮度及消隐
            SetNumericUpDownControlValue(this.numericUpDown_rShadowEliminationLevel1,  this._extendProperty.RedExtendProperty.ShadowEliminationLevel_1);
            // Every row follows the same pattern: red, green and blue values go into the controls
            // in that row's three columns, with the limits set in the designer. For example, the
            // shadow-elimination levels go up to 31, the times up to 15, coupling optimization 2
            // up to 511, and the cross-elimination levels up to 7.
            SetNumericUpDownControlValue(this.numericUpDown_gShadowEliminationLevel1,  this._extendProperty.GreenExtendProperty.ShadowEliminationLevel_1);
            SetNumericUpDownControlValue(this.numericUpDown_bShadowEliminationLevel1,  this._extendProperty.BlueExtendProperty.ShadowEliminationLevel_1);

            SetNumericUpDownControlValue(this.numericUpDown_rShadowEliminationTime_1, this._extendProperty.RedExtendProperty.ShadowEliminationTime_1);
            SetNumericUpDownControlValue(this.numericUpDown_gShadowEliminationTime_1, this._extendProperty.GreenExtendProperty.ShadowEliminationTime_1);
            SetNumericUpDownControlValue(this.numericUpDown_bShadowEliminationTime_1, this._extendProperty.BlueExtendProperty.ShadowEliminationTime_1);

            this.checkBox_rShadowEliminationEnable_2.Checked = this._extendProperty.RedExtendProperty.ShadowEliminationEnable_2;
            this.checkBox_gShadowEliminationEnable_2.Checked = this._extendProperty.GreenExtendProperty.ShadowEliminationEnable_2;
            this.checkBox_bShadowEliminationEnable_2.Checked = this._extendProperty.BlueExtendProperty.ShadowEliminationEnable_2;
            SetNumericUpDownControlValue(this.numericUpDown_rShadowEliminationLevel_2, this._extendProperty.RedExtendProperty.ShadowEliminationLevel_2);
            SetNumericUpDownControlValue(this.numericUpDown_gShadowEliminationLevel_2, this._extendProperty.GreenExtendProperty.ShadowEliminationLevel_2);
            SetNumericUpDownControlValue(this.numericUpDown_bShadowEliminationLevel_2, this._extendProperty.BlueExtendProperty.ShadowEliminationLevel_2);

            this.checkBox_rShadowEliminationEnable_3.Checked = this._extendProperty.RedExtendProperty.ShadowEliminationEnable_3;
            this.checkBox_gShadowEliminationEnable_3.Checked = this._extendProperty.GreenExtendProperty.ShadowEliminationEnable_3;
            this.checkBox_bShadowEliminationEnable_3.Checked = this._extendProperty.BlueExtendProperty.ShadowEliminationEnable_3;
            SetNumericUpDownControlValue(this.numericUpDown_rShadowEliminationLevel_3, this._extendProperty.RedExtendProperty.ShadowEliminationLevel_3);
            SetNumericUpDownControlValue(this.numericUpDown_gShadowEliminationLevel_3, this._extendProperty.GreenExtendProperty.ShadowEliminationLevel_3);
            SetNumericUpDownControlValue(this.numericUpDown_bShadowEliminationLevel_3, this._extendProperty.BlueExtendProperty.ShadowEliminationLevel_3);


            SetNumericUpDownControlValue(this.numericUpDown_rFirstLineDarkCompensationLevel, this._extendProperty.RedExtendProperty.FirstLineDarkCompensationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_gFirstLineDarkCompensationLevel, this._extendProperty.GreenExtendProperty.FirstLineDarkCompensationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_bFirstLineDarkCompensationLevel, this._extendProperty.BlueExtendProperty.FirstLineDarkCompensationLevel);

            SetNumericUpDownControlValue(this.numericUpDown_rFirstLineDarkCompensationTime, this._extendProperty.RedExtendProperty.FirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_gFirstLineDarkCompensationTime, this._extendProperty.GreenExtendProperty.FirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_bFirstLineDarkCompensationTime, this._extendProperty.BlueExtendProperty.FirstLineDarkCompensationTime);

            SetNumericUpDownControlValue(this.numericUpDown_rLowGrayCompsention1, this._extendProperty.RedExtendProperty.LowGrayCompsention1);
            SetNumericUpDownControlValue(this.numericUpDown_gLowGrayCompsention1, this._extendProperty.GreenExtendProperty.LowGrayCompsention1);
            SetNumericUpDownControlValue(this.numericUpDown_bLowGrayCompsention1, this._extendProperty.BlueExtendProperty.LowGrayCompsention1);

            SetNumericUpDownControlValue(this.numericUpDown_rLowGrayCompsention2, this._extendProperty.RedExtendProperty.LowGrayCompsention2);
            SetNumericUpDownControlValue(this.numericUpDown_gLowGrayCompsention2, this._extendProperty.GreenExtendProperty.LowGrayCompsention2);
            SetNumericUpDownControlValue(this.numericUpDown_bLowGrayCompsention2, this._extendProperty.BlueExtendProperty.LowGrayCompsention2);

            SetNumericUpDownControlValue(this.numericUpDown_rLowGrayHorizontalStripesImproved, this._extendProperty.RedExtendProperty.LowGrayHorizontalStripesImproved);
            SetNumericUpDownControlValue(this.numericUpDown_gLowGrayHorizontalStripesImproved, this._extendProperty.GreenExtendProperty.LowGrayHorizontalStripesImproved);
            SetNumericUpDownControlValue(this.numericUpDown_bLowGrayHorizontalStripesImproved, this._extendProperty.BlueExtendProperty.LowGrayHorizontalStripesImproved);


            //耦合优化
            this.checkBox_rCoupledEnhancementModeEn.Checked = this._extendProperty.RedExtendProperty.CoupledEnhancementModeEn;
            this.checkBox_gCoupledEnhancementModeEn.Checked = this._extendProperty.GreenExtendProperty.CoupledEnhancementModeEn;
            this.checkBox_bCoupledEnhancementModeEn.Checked = this._extendProperty.BlueExtendProperty.CoupledEnhancementModeEn;

            SetNumericUpDownControlValue(this.numericUpDown_rCouplingOptimization_1, this._extendProperty.RedExtendProperty.CouplingOptimization_1);
            SetNumericUpDownControlValue(this.numericUpDown_gCouplingOptimization_1, this._extendProperty.GreenExtendProperty.CouplingOptimization_1);
            SetNumericUpDownControlValue(this.numericUpDown_bCouplingOptimization_1, this._extendProperty.BlueExtendProperty.CouplingOptimization_1);

            SetNumericUpDownControlValue(this.numericUpDown_rCouplingOptimization_2, this._extendProperty.RedExtendProperty.CouplingOptimization_2);
            SetNumericUpDownControlValue(this.numericUpDown_gCouplingOptimization_2, this._extendProperty.GreenExtendProperty.CouplingOptimization_2);
            SetNumericUpDownControlValue(this.numericUpDown_bCouplingOptimization_2, this._extendProperty.BlueExtendProperty.CouplingOptimization_2);

            SetNumericUpDownControlValue(this.numericUpDown_rGrayScaleUniformity, this._extendProperty.RedExtendProperty.GrayScaleUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_gGrayScaleUniformity, this._extendProperty.GreenExtendProperty.GrayScaleUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_bGrayScaleUniformity, this._extendProperty.BlueExtendProperty.GrayScaleUniformity);

            // Energy-saving values are selected by their stored Data value (0 to 3), not by the
            // shown text.
            SetComBoxValue(this.comboBox_rEnergySavingMode, this._extendProperty.RedExtendProperty.EnergySavingMode);
            SetComBoxValue(this.comboBox_gEnergySavingMode, this._extendProperty.GreenExtendProperty.EnergySavingMode);
            SetComBoxValue(this.comboBox_bEnergySavingMode, this._extendProperty.BlueExtendProperty.EnergySavingMode);

            SetNumericUpDownControlValue(this.numericUpDown_RCrossEliminationLevel, this._extendProperty.RedExtendProperty.CrossEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GCrossEliminationLevel, this._extendProperty.GreenExtendProperty.CrossEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BCrossEliminationLevel, this._extendProperty.BlueExtendProperty.CrossEliminationLevel);
            // The checkbox that enables cross elimination reflects FailureEliminationEn, a flag
            // that belongs to the whole chip rather than to one colour.
            this.checkBox_SetConfig.Checked = this._extendProperty.FailureEliminationEn;
            SetNumericUpDownControlValue(this.numericUpDown_CurrentGainGrade, this._extendProperty.CurrentGainGrade);
            
            // The gain control is refreshed here as well, so switching back to normal mode shows
            // gains edited in advanced mode.
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 从UI界面获取普通属性
        /// </summary>
        private void GetNormalFromUI()
        {
            // The same guard as UpdateNormalUI: nothing is saved unless all three colour
            // sub-properties exist.
            if (_extendProperty == null ||
                _extendProperty.RedExtendProperty == null ||
                _extendProperty.GreenExtendProperty == null ||
                _extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            //亮度及消隐
            this._extendProperty.RedExtendProperty.ShadowEliminationLevel_1  = (byte)this.numericUpDown_rShadowEliminationLevel1.Value;
            // Decimal values are cast to byte. That works because the designer caps most of these
            // controls at 31 or less.
            this._extendProperty.GreenExtendProperty.ShadowEliminationLevel_1  = (byte)this.numericUpDown_gShadowEliminationLevel1.Value;
            this._extendProperty.BlueExtendProperty.ShadowEliminationLevel_1 = (byte)this.numericUpDown_bShadowEliminationLevel1.Value;

            this._extendProperty.RedExtendProperty.ShadowEliminationTime_1  = (byte)this.numericUpDown_rShadowEliminationTime_1.Value;
            this._extendProperty.GreenExtendProperty.ShadowEliminationTime_1  = (byte)this.numericUpDown_gShadowEliminationTime_1.Value;
            this._extendProperty.BlueExtendProperty.ShadowEliminationTime_1 = (byte)this.numericUpDown_bShadowEliminationTime_1.Value;

            this._extendProperty.RedExtendProperty.ShadowEliminationEnable_2  = this.checkBox_rShadowEliminationEnable_2.Checked;
            this._extendProperty.GreenExtendProperty.ShadowEliminationEnable_2 = this.checkBox_gShadowEliminationEnable_2.Checked;
            this._extendProperty.BlueExtendProperty.ShadowEliminationEnable_2 = this.checkBox_bShadowEliminationEnable_2.Checked;
            this._extendProperty.RedExtendProperty.ShadowEliminationLevel_2  = (byte)this.numericUpDown_rShadowEliminationLevel_2.Value;
            this._extendProperty.GreenExtendProperty.ShadowEliminationLevel_2  = (byte)this.numericUpDown_gShadowEliminationLevel_2.Value;
            this._extendProperty.BlueExtendProperty.ShadowEliminationLevel_2 = (byte)this.numericUpDown_bShadowEliminationLevel_2.Value;

            this._extendProperty.RedExtendProperty.ShadowEliminationEnable_3  = this.checkBox_rShadowEliminationEnable_3.Checked;
            this._extendProperty.GreenExtendProperty.ShadowEliminationEnable_3 = this.checkBox_gShadowEliminationEnable_3.Checked;
            this._extendProperty.BlueExtendProperty.ShadowEliminationEnable_3 = this.checkBox_bShadowEliminationEnable_3.Checked;
            this._extendProperty.RedExtendProperty.ShadowEliminationLevel_3  = (byte)this.numericUpDown_rShadowEliminationLevel_3.Value;
            this._extendProperty.GreenExtendProperty.ShadowEliminationLevel_3  = (byte)this.numericUpDown_gShadowEliminationLevel_3.Value;
            this._extendProperty.BlueExtendProperty.ShadowEliminationLevel_3 = (byte)this.numericUpDown_bShadowEliminationLevel_3.Value;

            this._extendProperty.RedExtendProperty.FirstLineDarkCompensationLevel  = (byte)this.numericUpDown_rFirstLineDarkCompensationLevel.Value;
            this._extendProperty.GreenExtendProperty.FirstLineDarkCompensationLevel  = (byte)this.numericUpDown_gFirstLineDarkCompensationLevel.Value;
            this._extendProperty.BlueExtendProperty.FirstLineDarkCompensationLevel = (byte)this.numericUpDown_bFirstLineDarkCompensationLevel.Value;

            this._extendProperty.RedExtendProperty.FirstLineDarkCompensationTime  = (byte)this.numericUpDown_rFirstLineDarkCompensationTime.Value;
            this._extendProperty.GreenExtendProperty.FirstLineDarkCompensationTime  = (byte)this.numericUpDown_gFirstLineDarkCompensationTime.Value;
            this._extendProperty.BlueExtendProperty.FirstLineDarkCompensationTime = (byte)this.numericUpDown_bFirstLineDarkCompensationTime.Value;

            this._extendProperty.RedExtendProperty.LowGrayCompsention1  = (byte)this.numericUpDown_rLowGrayCompsention1.Value;
            this._extendProperty.GreenExtendProperty.LowGrayCompsention1  = (byte)this.numericUpDown_gLowGrayCompsention1.Value;
            this._extendProperty.BlueExtendProperty.LowGrayCompsention1 = (byte)this.numericUpDown_bLowGrayCompsention1.Value;

            this._extendProperty.RedExtendProperty.LowGrayCompsention2  = (byte)this.numericUpDown_rLowGrayCompsention2.Value;
            this._extendProperty.GreenExtendProperty.LowGrayCompsention2  = (byte)this.numericUpDown_gLowGrayCompsention2.Value;
            this._extendProperty.BlueExtendProperty.LowGrayCompsention2 = (byte)this.numericUpDown_bLowGrayCompsention2.Value;

            this._extendProperty.RedExtendProperty.LowGrayHorizontalStripesImproved  = (byte)this.numericUpDown_rLowGrayHorizontalStripesImproved.Value;
            this._extendProperty.GreenExtendProperty.LowGrayHorizontalStripesImproved  = (byte)this.numericUpDown_gLowGrayHorizontalStripesImproved.Value;
            this._extendProperty.BlueExtendProperty.LowGrayHorizontalStripesImproved = (byte)this.numericUpDown_bLowGrayHorizontalStripesImproved.Value;

            //耦合优化
            this._extendProperty.RedExtendProperty.CoupledEnhancementModeEn  = this.checkBox_rCoupledEnhancementModeEn.Checked;
            this._extendProperty.GreenExtendProperty.CoupledEnhancementModeEn  = this.checkBox_gCoupledEnhancementModeEn.Checked;
            this._extendProperty.BlueExtendProperty.CoupledEnhancementModeEn = this.checkBox_bCoupledEnhancementModeEn.Checked;

            this._extendProperty.RedExtendProperty.CouplingOptimization_1  = (byte)this.numericUpDown_rCouplingOptimization_1.Value;
            this._extendProperty.GreenExtendProperty.CouplingOptimization_1  = (byte)this.numericUpDown_gCouplingOptimization_1.Value;
            this._extendProperty.BlueExtendProperty.CouplingOptimization_1 = (byte)this.numericUpDown_bCouplingOptimization_1.Value;

            // Coupling optimization 2 can go up to 511, which does not fit in a byte, so it is
            // stored as UInt16.
            this._extendProperty.RedExtendProperty.CouplingOptimization_2  = (UInt16)this.numericUpDown_rCouplingOptimization_2.Value;
            this._extendProperty.GreenExtendProperty.CouplingOptimization_2  = (UInt16)this.numericUpDown_gCouplingOptimization_2.Value;
            this._extendProperty.BlueExtendProperty.CouplingOptimization_2= (UInt16)this.numericUpDown_bCouplingOptimization_2.Value;

            this._extendProperty.RedExtendProperty.GrayScaleUniformity  = (byte)this.numericUpDown_rGrayScaleUniformity.Value;
            this._extendProperty.GreenExtendProperty.GrayScaleUniformity  = (byte)this.numericUpDown_gGrayScaleUniformity.Value;
            this._extendProperty.BlueExtendProperty.GrayScaleUniformity = (byte)this.numericUpDown_bGrayScaleUniformity.Value;

            // Stores the Data of the selected item, not its text. If "3" is selected, the chip
            // gets 2.
            this._extendProperty.RedExtendProperty.EnergySavingMode = Convert.ToByte(((ComboBoxDataSet)comboBox_rEnergySavingMode.SelectedItem).Data);
            this._extendProperty.GreenExtendProperty.EnergySavingMode = Convert.ToByte(((ComboBoxDataSet)comboBox_gEnergySavingMode.SelectedItem).Data);
            this._extendProperty.BlueExtendProperty.EnergySavingMode = Convert.ToByte(((ComboBoxDataSet)comboBox_bEnergySavingMode.SelectedItem).Data);

            this._extendProperty.RedExtendProperty.CrossEliminationLevel  = (byte)this.numericUpDown_RCrossEliminationLevel.Value;
            this._extendProperty.GreenExtendProperty.CrossEliminationLevel  = (byte)this.numericUpDown_GCrossEliminationLevel.Value;
            this._extendProperty.BlueExtendProperty.CrossEliminationLevel = (byte)this.numericUpDown_BCrossEliminationLevel.Value;

            this._extendProperty.FailureEliminationEn = this.checkBox_SetConfig.Checked;
            // The allowed range of 1 to 4 comes from the designer settings of this control.
            this._extendProperty.CurrentGainGrade = (byte)this.numericUpDown_CurrentGainGrade.Value;
            int r = 0, g = 0, b = 0;
            // The gain control reports its three gains through out parameters, and they are copied
            // onto the chip property.
            this.uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);

            this._extendProperty.RedGain = r;
            this._extendProperty.GreenGain = g;
            this._extendProperty.BlueGain = b;
        }

        /// <summary>
        /// 更新UI主函数
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Without either property, the panels and the button text stay as they are.
            if (this._scanBoardProperty == null || this._extendProperty == null)
            {
                return;
            }
            string str = string.Empty;
            // Set before the button text changes, so the TextChanged handler leaves the text
            // alone; cleared at the end.
            _isInitUI = true;
            if (enable)
            {
                //主要是为了切换时，保存原来的数据， 但是单击事件触发后无需更新数据
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out str))
                {
                    // Used when the language table has no "OrdinaryMode" entry. While the expert
                    // panel shows, the button offers a way back to normal mode.
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;
                this.panel_Expert.Visible = true;
                // When the switch came from a click, the normal panel's edits are saved into the
                // working copy first. The advanced view built from it then includes them.
                if (_isClick)
                {
                    this.GetNormalFromUI();
                    _isClick = false;
                }
                // The register editors are filled from the working copy, after any read-back
                // above.
                this.UpdateAdvancedUI();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out str))
                {
                    str = "高级模式";
                }
                // Hiding the expert panel uncovers the normal panel underneath it at the same
                // location.
                this.panel_Expert.Visible = false;
                crystalButton_Advance.Text = str;
                // This mirrors the advanced branch: the register editor bytes are parsed first, so
                // the normal panel shows what was typed in them.
                if (_isClick)
                {
                    this.GetAdvancedFromUI();
                    _isClick = false;
                }
                this.UpdateNormalUI();
            }
            // The mode is stored again, so callers such as Load also leave the property consistent
            // with the panel that is showing.
            this._extendProperty.IsAdvancedMode = enable;      
            _isInitUI = false;
        }

        #region Reponse Of UI Event

        /// <summary>
        /// 配置十字架消除坏点功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {

            // The "cross elimination" button is clickable only while the feature is enabled.
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
            this._extendProperty.FailureEliminationEn = this.checkBox_SetConfig.Checked;
            // The flag is updated before the bytes are built, so both byte arrays include the new
            // enable state.
            byte[] specialBeds = this._extendProperty.GetSpecialGroupBytes();
            byte[] cfgBytes    = _extendProperty.GetOneGroupBytes(1);
            if (cfgBytes != null && specialBeds != null)
            {
                // Writes register group 1 (the second group) to 0x020000EA with no tag, so its
                // reply shows a message only if it fails.
                this.SendRegDataToHW(0x020000EA, cfgBytes, "");
                // The tag makes CompleteRequestDealing show a message only when this write turns
                // the feature off.
                this.SendRegDataToHW(0x1B000000, specialBeds, "RemoveBadPointEn");
            }
            // Called whether or not the two writes above were queued.
            SetBadPointEnToHW(this.checkBox_SetConfig.Checked);
        }

        /// <summary>
        /// 十字架去除点消隐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the chain of replies ends: CompleteRequestDealing
            // turns it back on after "RemovePointResetCmd" succeeds or after any failure.
            this.crystalButton_SetConfig.Enabled = false;
            // Converts the chosen grade (1 to 4) into the gain value that is placed into the
            // register bytes below.
            byte gain = this._extendProperty.GetGainFromCurrentGainGrade((byte)this.numericUpDown_CurrentGainGrade.Value);
            // Starts from register group 0, as currently held in the working copy, not from values
            // still unsaved in the controls.
            byte[] bytes = _extendProperty.GetOneGroupBytes(0); // 取第一组
            // The same gain goes into bytes 0, 2 and 4 through SetBitsValue(5, 0, gain), and the
            // other bytes of the group are sent unchanged.
            bytes[0] = bytes[0].SetBitsValue(5, 0, gain);
            bytes[2] = bytes[2].SetBitsValue(5, 0, gain);
            bytes[4] = bytes[4].SetBitsValue(5, 0, gain);
            if (bytes != null)
            {
                // The reply tagged "RemoveBadPointCmd" starts the next step, the delayed reset
                // write in CompleteRequestDealing.
                this.SendRegDataToHW(0x0200008D, bytes, "RemoveBadPointCmd");
            }
        }
        /// <summary>
        /// 改变普通模式到高级模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Expert_Click(object sender, System.EventArgs e)
        {
            // Marks this as a user switch, so UpDateModel saves the panel being left before
            // showing the other one.
            this._isClick = true;
            // Flips the mode first, because UpDateModel takes the new mode as its argument.
            this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;
            this.UpDateModel(this._extendProperty.IsAdvancedMode);
        }

        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // Runs only when the text changes outside UpDateModel. The text is then rebuilt from
            // which panel is visible.
            if (!_isInitUI)
            {
                string str = "高级模式";
                // The expert panel showing means the button must offer normal mode, and the
                // reverse. This uses the language keys "CommonsMode" and "SeniorSMode", with
                // Chinese fallbacks.
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out str))
                    {
                        str = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out str))
                    {
                        str = "高级模式";
                    }
                }
                // Setting Text here raises TextChanged again, but the new text matches the panel
                // state, so the result stays the same.
                this.crystalButton_Advance.Text = str;
            }
           
            
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Looks up the confirmation text in the language table, falling back to the built-in
            // Chinese question.
            string hintText = this.GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, hintText, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            // Cancel leaves both the working copy and the panels unchanged.
            if (result == DialogResult.OK)
            {
                // Resets only the in-memory chip registers; nothing is sent until the user presses
                // Send.
                this._extendProperty.SetChipRegisterDefaultValue();
                // Scan count and sub-fields are re-applied from the board after the reset, so they
                // still match the current scan settings.
                this._extendProperty.ScanCount = (byte)(int)this._scanBoardProperty.StandardLedModuleProp.ScanType;
                this._extendProperty.SubFields = (byte)this._scanBoardProperty.SubFields;
                // Only the visible panel is refilled. The mode flag is made to match it, so the
                // next save reads the same panel.
                if (this.panel_Expert.Visible)
                {
                    this._extendProperty.IsAdvancedMode = true;
                    this.UpdateAdvancedUI();
                }
                else
                {
                    this._extendProperty.IsAdvancedMode = false;
                    this.UpdateNormalUI();
                }
            }
        }

        /// <summary>
        /// 发送芯片扩展数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// 发送普通和高级参数集
        /// </summary>
        private void SendExtendData()
        {
            // Saves first, so the bytes sent below reflect what the controls currently show.
            this.SaveDataParam();
            //延时之后再下发，防止前面刚刚切换扫描方式，影响到寄存器下发
            CustomTransform.Delay(100, 5); 
            // The mode flag and gain grade are sent only when special group bytes exist, which
            // keeps the two writes together.
            byte[] bytes = this._extendProperty.GetSpecialGroupBytes();
            if (bytes != null)
            {                
                // A two-byte payload: 1 for advanced or 0 for normal, followed by the current gain
                // grade.
                this.SendRegDataToHW(0x02000093, new byte[] { (byte)(this._extendProperty.IsAdvancedMode ? 1: 0), this._extendProperty.CurrentGainGrade }, "");
                // Only this request carries the "WriteRegistorData" tag, so its reply alone
                // produces the "send succeeded" message.
                this.SendRegDataToHW(0x1B000000, bytes, "WriteRegistorData");
            }
            // A gamma table is generated and sent only when the board's GammaValue is neither 255
            // nor 254.
            if (_scanBoardProperty.GammaValue != 255 && _scanBoardProperty.GammaValue != 254)
            {
                // One table is built from the board settings and the low-effect gamma checkbox.
                byte[] gammaBytes = GammaCoreProcess.GammaDealCore.GenerateGammaTable(this._scanBoardProperty, this.label_GammaMode.Checked, true);
                // The same table goes to three addresses, 0x200 apart, and none of these writes is
                // tagged.
                this.SendRegDataToHW(0x05000000, gammaBytes, ""); 
                this.SendRegDataToHW(0x05000200, gammaBytes, ""); 
                this.SendRegDataToHW(0x05000400, gammaBytes, ""); 
                // Each colour's gamma table from the board is also saved to its own temporary
                // file.
                base.SaveGammaTableToFile(this._scanBoardProperty.RedGammaTable, ConstValue.TEMP_GAMMA_FILE);
                base.SaveGammaTableToFile(this._scanBoardProperty.GreenGammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                base.SaveGammaTableToFile(this._scanBoardProperty.BlueGammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            }
        }
        #endregion

        /// <summary>
        /// 发送消息完成处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may come from another thread. The else branch re-enters this method through
            // Invoke, so every control and message box is touched on the UI thread.
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                // A reply counts as success only when the ack code is 0 and both the communication
                // and package results report success.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    // The tags assigned in the send methods decide which follow-up runs.
                    // Successful replies with no tag, or with an unknown tag, are ignored.
                    if (e.Request.Tag == "WriteRegistorData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // Success is reported only for turning the feature off; turning it on
                        // shows no message.
                        if (!this.checkBox_SetConfig.Checked)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out str))
                            {
                                str = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                        }                        
                    }
                    else if (e.Request.Tag == "RemoveBadPointCmd")
                    {
                        // The reset write follows only if the feature is still enabled when this
                        // reply arrives.
                        if (this.checkBox_SetConfig.Checked)
                        {
                            CustomTransform.Delay(300, 10); // 先sleep 300ms，不然固件这边处理不过来
                            // Its reply, tagged "RemovePointResetCmd", ends the chain started by
                            // crystalButton_SetConfig_Click.
                            this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                        }
                        
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        CustomTransform.Delay(100, 5); // 后面要读多个寄存器才确定去点成功，所以此处要用延时扩足够的空间保证操作
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out str))
                        {
                            str = "去除成功！";
                        }
                        // The chain ended successfully, so the button disabled at its start can be
                        // clicked again.
                        this.crystalButton_SetConfig.Enabled = true;
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                    else if (e.Request.Tag == "RecoverCurrentGain")
                    {
                        // Requests with this tag finish without any message.
                        return;
                    }
                }
                else
                {
                    // Any failed reply, whatever its tag, shows one generic failure message.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    // Re-enabled after any failure, so a failed bad-point chain does not leave the
                    // button locked.
                    this.crystalButton_SetConfig.Enabled = true;
                }
            }
            else
            {
                // Wraps this same method in a delegate and calls it synchronously on the UI thread
                // with the original arguments.
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(d, new object[] { sender, e });
            }
        }
        #endregion
    }
}
