/*
 * Drives the extended-settings page for one chip type: it holds a private copy of the chip's RGB
 * extended property and lets the user edit it either per setting in panel_Normal or as five raw
 * register groups in panel_Expert. The ScanBdProp setter loads the copy and remembers three scan
 * parameters, the Load handler fills both views and shows one of them, and SaveDataParam reads the
 * visible view back and pushes the copy into the board property. UpDateModel switches views and
 * carries edited values across through _isClick. Hardware writes go through SendRegDataToHW, and
 * every request ends in CompleteRequestSendExtendData, which shows a result box chosen by the
 * request tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// RT5967芯片扩展属性页面
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_RT5967Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// The class attribute exports the page through MEF as a UC_ChipExtendBase, so the host
        /// finds it by that base type and not by this class name.
        /// </summary>
        public UC_RT5967Extend()
        {
            InitializeComponent();

            // ChipType is set after InitializeComponent so the base class has the designer's
            // controls before anything reacts to it; the number is passed through unchanged.
            ChipType = new ChipType(260);
        }

        #region Data members
        //是否点击高级模式按钮
        bool _isClick = false;

        //本地拷贝
        ChipRT5967RGBVExtendProperty _extendProperty = new ChipRT5967RGBVExtendProperty();

        //初始化界面变量
        bool _isInitUI = false;
        /// <summary>
        /// _scanType, _grayEnhance and _grayDepth are taken from the incoming property in the
        /// ScanBdProp setter. ResetParamToExtendProp writes them back after every register decode
        /// or default reset, so those steps cannot change them.
        /// </summary>
        byte _scanType;
        bool _grayEnhance;
        byte _grayDepth;

        /// <summary>
        /// Starts as an empty board property, so the getter and the null checks in UpDateModel and
        /// ResetParamToExtendProp have an object to work on before the setter runs.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        #endregion

        #region Property
        /// <summary>
        /// 获取或设置参数
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Assign this before the Load event; Load builds both views from the state taken here.
            set
            {
                // Only a property of the RT5967 extended type is loaded. For any other chip
                // property the earlier _extendProperty and the three captured values stay as they
                // were, but _scanBdProp is still replaced below.
                if (value.ChipPropey is ChipRT5967RGBVExtendProperty)
                {
                    // The page edits the result of Clone() and not the incoming object, so control
                    // edits reach the board property only through CopyTo in SaveDataParam or in
                    // this getter.
                    ChipRT5967RGBVExtendProperty tProperty = value.ChipPropey as ChipRT5967RGBVExtendProperty;

                    //为属性赋值
                    _extendProperty = (ChipRT5967RGBVExtendProperty)tProperty.Clone();
                    // These are captured once per assignment and act as the reference values that
                    // ResetParamToExtendProp puts back.
                    _scanType = _extendProperty.ScanType;
                    _grayEnhance = _extendProperty.GrayEnhance;
                    _grayDepth = _extendProperty.GrayDepth;
                }
                _scanBdProp = value;
            }
            // Every read, including the one inside comBox_BadPointMode_SelectedIndexChanged, first
            // copies _extendProperty into the board's chip property. What gets copied is the
            // latest state of _extendProperty, not control values that no Get*FromUI call has read
            // yet.
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipRT5967RGBVExtendProperty);
                return _scanBdProp;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// The call order matters. Translate fills _badPointMode before InitExtendUI adds those
        /// strings to the combo box. Both views are filled before UpDateModel decides which one to
        /// show.
        /// </summary>
        private void UC_RT5967Extend_Load(object sender, EventArgs e)
        {
            this.Translate();

            //初始化当前增益
            this.InitCurrentGain(this._extendProperty);

            //扩展属性
            this.InitExtendUI();

            // This sets comBox_BadPointMode.SelectedIndex, and a change of index raises
            // comBox_BadPointMode_SelectedIndexChanged, which can write to the hardware if a proxy
            // and a port are set.
            this.UpdateNormalUI(this._extendProperty);

            this.UpdateAdvancedUI(this._extendProperty);

            // _isClick is still false here, so UpDateModel only shows the panel and sets the
            // button text; it copies no values between the views.
            this.UpDateModel(this._extendProperty.IsAdvancedMode);

            // The designer puts the two panels side by side on a 1270-wide control. Here
            // panel_Expert is moved over panel_Normal and the width is cut to 621, so only the
            // visible panel shows.
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(621, this.Size.Height);
        }

        /// <summary>
        /// 将界面数据存储到ScanBoadProperty中
        /// </summary>
        public override void SaveDataParam()
        {
            // Values are read only from the view that matches IsAdvancedMode. Edits made in the
            // hidden view are not saved; they are carried over only by UpDateModel when the mode
            // is switched.
            if (this._extendProperty.IsAdvancedMode)
            {
                //高级模式下，保存参数
                this.GetAdvancedFromUI(ref this._extendProperty);
                this._extendProperty.IsAdvancedMode = true;
            }
            else
            {
                //普通模式下，保存参数
                this.GetNormalFromUI(this._extendProperty);
                this._extendProperty.IsAdvancedMode = false;
            }

            //恢复参数
            this.ResetParamToExtendProp();

            // After the scan parameters are restored, the copy is published into the board
            // property the host reads back.
            this._extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipRT5967RGBVExtendProperty);
        }
        #endregion

        #region Control Events
        //去坏点模式
        private string[] _badPointMode = new string[3] { "开路检测", "短路检测", "关闭" };

        /// <summary>
        /// Translates the five register panels and relabels them from StrRegList entries 0 to 4, in
        /// place of the designer's fixed names. The bad-point texts are translated in place, each
        /// with its current Chinese text as the fallback argument.
        /// </summary>
        private void Translate()
        {
            this.uC_ChipExtendRegFirst.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegSecond.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegThird.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegFourth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegFifth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegFirst.RegName = StrRegList[0];
            this.uC_ChipExtendRegSecond.RegName = StrRegList[1];
            this.uC_ChipExtendRegThird.RegName = StrRegList[2];
            this.uC_ChipExtendRegFourth.RegName = StrRegList[3];
            this.uC_ChipExtendRegFifth.RegName = StrRegList[4];
            // The array order is the combo index and also the stored BadPointMode byte: 0 open
            // test, 1 short test, 2 off. The handler and SendBadPointData test indices 0 and 1
            // against this order.
            _badPointMode[0] = GetLangControlText(this.LanguageTable, "label_OpenTest", _badPointMode[0]);
            _badPointMode[1] = GetLangControlText(this.LanguageTable, "ShortTestMode", _badPointMode[1]);
            _badPointMode[2] = GetLangControlText(this.LanguageTable, "radioButton_Close", _badPointMode[2]);
        }

        /// <summary>
        /// 初始化当前增益
        /// </summary>
        private void InitCurrentGain(ChipRT5967RGBVExtendProperty extendProperty)
        {
            // Nothing is set when the property or any colour sub-property is null. The gain
            // control then keeps its designer state.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // The step info is set before the gains so the gain control has its step data before
            // it takes the values.
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化扩展属性页面的控件内容
        /// </summary>
        private void InitExtendUI()
        {
            // The list is cleared first so a repeated call does not add duplicate entries. The
            // three items must stay in _badPointMode order, because SelectedIndex is stored as the
            // mode byte.
            this.comBox_BadPointMode.Items.Clear();
            this.comBox_BadPointMode.Items.Add(_badPointMode[0]);
            this.comBox_BadPointMode.Items.Add(_badPointMode[1]);
            this.comBox_BadPointMode.Items.Add(_badPointMode[2]);

        }

        /// <summary>
        /// 开关高级模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Does nothing until both the board property and the local copy exist.
            if (this._scanBdProp == null ||
                this._extendProperty == null)
            {
                return;
            }

            // While this is true, crystalButton_expert_TextChanged ignores the button text that
            // this method sets below.
            this._isInitUI = true;

            //恢复参数到扩展属性中
            this.ResetParamToExtendProp();

            string modeText = string.Empty;
            // enable true shows the register view and labels the button for a switch back to
            // normal mode; false hides it and labels the button for advanced mode.
            if (enable)
            {
                this.panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out modeText))
                {
                    modeText = "普通模式";
                }
                this.crystalButton_Advance.Text = modeText;
                // Only after a user click are the normal-view values read into the copy and spread
                // into the five register panels. The Load call skips this, because both views were
                // already filled from the same data.
                if (this._isClick)
                {
                    this.GetNormalFromUI(this._extendProperty);
                    this.UpdateAdvancedUI(this._extendProperty);
                    this._isClick = false;
                }
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out modeText))
                {
                    modeText = "高级模式";
                }
                this.crystalButton_Advance.Text = modeText;
                // This goes the other way: the register panels are decoded into the copy first, so
                // the normal view redrawn below shows the edited registers.
                if (this._isClick)
                {
                    this.GetAdvancedFromUI(ref this._extendProperty);
                    this._isClick = false;
                }
                this.UpdateNormalUI(this._extendProperty);
            }
            // The flag is written last, so SaveDataParam later reads from the view that is now
            // shown.
            this._extendProperty.IsAdvancedMode = enable;
            // Text changes after this point are handled by crystalButton_expert_TextChanged again.
            this._isInitUI = false;
        }

        /// <summary>
        /// 恢复模式下的非设置参数到扩展属性中
        /// </summary>
        private void ResetParamToExtendProp()
        {
            // Skipped while either object is missing, because the three values have nowhere to go.
            if (this._scanBdProp == null ||
                this._extendProperty == null)
            {
                return;
            }

            // Writes back the scan parameters captured in the ScanBdProp setter. Register decodes
            // and default resets may have changed these fields, and the captured values replace
            // them.
            this._extendProperty.GrayDepth = this._grayDepth;
            this._extendProperty.GrayEnhance = this._grayEnhance;
            this._extendProperty.ScanType = this._scanType;
        }

        /// <summary>
        /// 更新扩展属性页面的普通模式下的界面
        /// </summary>
        /// <param name="extendProperty">扩展属性</param>
        private void UpdateNormalUI(ChipRT5967RGBVExtendProperty extendProperty)
        {
            // Any null colour property leaves every normal-view control unchanged.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // Numeric values go through SetNumericUpDownControlValue. The designer ranges are
            // blanking 0 to 7, block and compensation grades 0 to 15, decoupling 1 to 3,
            // compensation mode 0 to 5, low-gray 0 to 4, energy save 0 to 31, moving 0 to 2, and
            // open or short test 0 to 3.
            this.SetNumericUpDownControlValue(this.numericUpDown_BlankingGradeR, extendProperty.RedProperty.BlankingGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_BlankingGradeG, extendProperty.GreenProperty.BlankingGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_BlankingGradeB, extendProperty.BlueProperty.BlankingGrade);
            this.checkBox_BlankEnhanceR.Checked = extendProperty.RedProperty.BlankEnhance;
            this.checkBox_BlankEnhanceG.Checked = extendProperty.GreenProperty.BlankEnhance;
            this.checkBox_BlankEnhanceB.Checked = extendProperty.BlueProperty.BlankEnhance;
            this.checkBox_DarkBlockEnR.Checked = extendProperty.RedProperty.DarkBlockEn;
            this.checkBox_DarkBlockEnG.Checked = extendProperty.GreenProperty.DarkBlockEn;
            this.checkBox_DarkBlockEnB.Checked = extendProperty.BlueProperty.DarkBlockEn;
            this.SetNumericUpDownControlValue(this.numericUpDown_DarkBlockGradeR, extendProperty.RedProperty.DarkBlockGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_DarkBlockGradeG, extendProperty.GreenProperty.DarkBlockGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_DarkBlockGradeB, extendProperty.BlueProperty.DarkBlockGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_PreliminarySolutionGradeR, extendProperty.RedProperty.PreliminarySolutionGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_PreliminarySolutionGradeG, extendProperty.GreenProperty.PreliminarySolutionGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_PreliminarySolutionGradeB, extendProperty.BlueProperty.PreliminarySolutionGrade);
            this.checkBox_LightBlockEnR.Checked = extendProperty.RedProperty.LightBlockEn;
            this.checkBox_LightBlockEnG.Checked = extendProperty.GreenProperty.LightBlockEn;
            this.checkBox_LightBlockEnB.Checked = extendProperty.BlueProperty.LightBlockEn;
            this.SetNumericUpDownControlValue(this.numericUpDown_LightBlockGradeR, extendProperty.RedProperty.LightBlockGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_LightBlockGradeG, extendProperty.GreenProperty.LightBlockGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_LightBlockGradeB, extendProperty.BlueProperty.LightBlockGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_DecouplingIntensityR, extendProperty.RedProperty.DecouplingIntensity);
            this.SetNumericUpDownControlValue(this.numericUpDown_DecouplingIntensityG, extendProperty.GreenProperty.DecouplingIntensity);
            this.SetNumericUpDownControlValue(this.numericUpDown_DecouplingIntensityB, extendProperty.BlueProperty.DecouplingIntensity);
            this.SetNumericUpDownControlValue(this.numericUpDown_CompensationModeR, extendProperty.RedProperty.CompensationMode);
            this.SetNumericUpDownControlValue(this.numericUpDown_CompensationModeG, extendProperty.GreenProperty.CompensationMode);
            this.SetNumericUpDownControlValue(this.numericUpDown_CompensationModeB, extendProperty.BlueProperty.CompensationMode);
            this.SetNumericUpDownControlValue(this.numericUpDown_CompensationGradeR, extendProperty.RedProperty.CompensationGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_CompensationGradeG, extendProperty.GreenProperty.CompensationGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_CompensationGradeB, extendProperty.BlueProperty.CompensationGrade);
            // Gradient optimisation, low-gray refresh, screen-dark saving, best saving and
            // bad-point mode have one control each, so they are shown from RedProperty only.
            // GetNormalFromUI writes that one control back to all three colours.
            this.checkBox_OptimizationGradient.Checked = extendProperty.RedProperty.OptimizationGradient;
            this.SetNumericUpDownControlValue(this.numericUpDown_LowGrayHighRef, extendProperty.RedProperty.LowGrayHighRef);
            this.checkBox_AutoEnergySaveR.Checked = extendProperty.RedProperty.AutoEnergySave;
            this.checkBox_AutoEnergySaveG.Checked = extendProperty.GreenProperty.AutoEnergySave;
            this.checkBox_AutoEnergySaveB.Checked = extendProperty.BlueProperty.AutoEnergySave;
            this.SetNumericUpDownControlValue(this.numericUpDown_EnergySaveGradeR, extendProperty.RedProperty.EnergySaveGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_EnergySaveGradeG, extendProperty.GreenProperty.EnergySaveGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_EnergySaveGradeB, extendProperty.BlueProperty.EnergySaveGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_MoveingGradeR, extendProperty.RedProperty.MoveingGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_MoveingGradeG, extendProperty.GreenProperty.MoveingGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_MoveingGradeB, extendProperty.BlueProperty.MoveingGrade);
            this.checkBox_ScreenDarkEnergySave.Checked = extendProperty.RedProperty.ScreenDarkEnergySave;

            this.checkBox_BestEnergySave.Checked = extendProperty.RedProperty.BestEnergySave;
            this.SetNumericUpDownControlValue(this.numericUpDown_OpenTestGradeR, extendProperty.RedProperty.OpenTestGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_OpenTestGradeG, extendProperty.GreenProperty.OpenTestGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_OpenTestGradeB, extendProperty.BlueProperty.OpenTestGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_ShortTestGradeR, extendProperty.RedProperty.ShortTestGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_ShortTestGradeG, extendProperty.GreenProperty.ShortTestGrade);
            this.SetNumericUpDownControlValue(this.numericUpDown_ShortTestGradeB, extendProperty.BlueProperty.ShortTestGrade);
            // Assigning the index can raise the combo box handler, which syncs the mode into all
            // three colours and may send bad-point registers to the hardware.
            this.comBox_BadPointMode.SelectedIndex = extendProperty.RedProperty.BadPointMode;

            // The gains are refreshed here as well, so a default reset in normal mode also updates
            // the gain control.
            this.uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }

        /// <summary>
        /// 获取扩展属性页面的普通模式下的界面中的值，并保存到扩展属性中
        /// </summary>
        /// <param name="extendProperty">扩展属性</param>
        private void GetNormalFromUI(ChipRT5967RGBVExtendProperty extendProperty)
        {
            // Returns without changes if any colour property is missing, so the copy keeps its
            // earlier values.
            if (extendProperty == null || extendProperty.RedProperty == null ||
    extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // The decimal values convert to byte without loss because each control's designer
            // maximum is 31 or less. For example, an energy-save value of 31 is stored as 31.
            extendProperty.RedProperty.BlankingGrade = (byte)this.numericUpDown_BlankingGradeR.Value;
            extendProperty.GreenProperty.BlankingGrade = (byte)this.numericUpDown_BlankingGradeG.Value;
            extendProperty.BlueProperty.BlankingGrade = (byte)this.numericUpDown_BlankingGradeB.Value;
            extendProperty.RedProperty.BlankEnhance = this.checkBox_BlankEnhanceR.Checked;
            extendProperty.GreenProperty.BlankEnhance = this.checkBox_BlankEnhanceG.Checked;
            extendProperty.BlueProperty.BlankEnhance = this.checkBox_BlankEnhanceB.Checked;
            extendProperty.RedProperty.DarkBlockEn = this.checkBox_DarkBlockEnR.Checked;
            extendProperty.GreenProperty.DarkBlockEn = this.checkBox_DarkBlockEnG.Checked;
            extendProperty.BlueProperty.DarkBlockEn = this.checkBox_DarkBlockEnB.Checked;
            extendProperty.RedProperty.DarkBlockGrade = (byte)this.numericUpDown_DarkBlockGradeR.Value;
            extendProperty.GreenProperty.DarkBlockGrade = (byte)this.numericUpDown_DarkBlockGradeG.Value;
            extendProperty.BlueProperty.DarkBlockGrade = (byte)this.numericUpDown_DarkBlockGradeB.Value;
            extendProperty.RedProperty.PreliminarySolutionGrade = (byte)this.numericUpDown_PreliminarySolutionGradeR.Value;
            extendProperty.GreenProperty.PreliminarySolutionGrade = (byte)this.numericUpDown_PreliminarySolutionGradeG.Value;
            extendProperty.BlueProperty.PreliminarySolutionGrade = (byte)this.numericUpDown_PreliminarySolutionGradeB.Value;
            extendProperty.RedProperty.LightBlockEn = this.checkBox_LightBlockEnR.Checked;
            extendProperty.GreenProperty.LightBlockEn = this.checkBox_LightBlockEnG.Checked;
            extendProperty.BlueProperty.LightBlockEn = this.checkBox_LightBlockEnB.Checked;
            extendProperty.RedProperty.LightBlockGrade = (byte)this.numericUpDown_LightBlockGradeR.Value;
            extendProperty.GreenProperty.LightBlockGrade = (byte)this.numericUpDown_LightBlockGradeG.Value;
            extendProperty.BlueProperty.LightBlockGrade = (byte)this.numericUpDown_LightBlockGradeB.Value;
            extendProperty.RedProperty.DecouplingIntensity = (byte)this.numericUpDown_DecouplingIntensityR.Value;
            extendProperty.GreenProperty.DecouplingIntensity = (byte)this.numericUpDown_DecouplingIntensityG.Value;
            extendProperty.BlueProperty.DecouplingIntensity = (byte)this.numericUpDown_DecouplingIntensityB.Value;
            extendProperty.RedProperty.CompensationMode = (byte)this.numericUpDown_CompensationModeR.Value;
            extendProperty.GreenProperty.CompensationMode = (byte)this.numericUpDown_CompensationModeG.Value;
            extendProperty.BlueProperty.CompensationMode = (byte)this.numericUpDown_CompensationModeB.Value;
            extendProperty.RedProperty.CompensationGrade = (byte)this.numericUpDown_CompensationGradeR.Value;
            extendProperty.GreenProperty.CompensationGrade = (byte)this.numericUpDown_CompensationGradeG.Value;
            extendProperty.BlueProperty.CompensationGrade = (byte)this.numericUpDown_CompensationGradeB.Value;
            // One shared control feeds the same field in all three colours. This mirrors
            // UpdateNormalUI, which reads these fields from RedProperty only.
            extendProperty.RedProperty.OptimizationGradient = this.checkBox_OptimizationGradient.Checked;
            extendProperty.GreenProperty.OptimizationGradient = this.checkBox_OptimizationGradient.Checked;
            extendProperty.BlueProperty.OptimizationGradient = this.checkBox_OptimizationGradient.Checked;
            extendProperty.RedProperty.LowGrayHighRef = (byte)this.numericUpDown_LowGrayHighRef.Value;
            extendProperty.GreenProperty.LowGrayHighRef = (byte)this.numericUpDown_LowGrayHighRef.Value;
            extendProperty.BlueProperty.LowGrayHighRef = (byte)this.numericUpDown_LowGrayHighRef.Value;
            extendProperty.RedProperty.AutoEnergySave = this.checkBox_AutoEnergySaveR.Checked;
            extendProperty.GreenProperty.AutoEnergySave = this.checkBox_AutoEnergySaveG.Checked;
            extendProperty.BlueProperty.AutoEnergySave = this.checkBox_AutoEnergySaveB.Checked;
            extendProperty.RedProperty.EnergySaveGrade = (byte)this.numericUpDown_EnergySaveGradeR.Value;
            extendProperty.GreenProperty.EnergySaveGrade = (byte)this.numericUpDown_EnergySaveGradeG.Value;
            extendProperty.BlueProperty.EnergySaveGrade = (byte)this.numericUpDown_EnergySaveGradeB.Value;
            extendProperty.RedProperty.ScreenDarkEnergySave = this.checkBox_ScreenDarkEnergySave.Checked;
            extendProperty.GreenProperty.ScreenDarkEnergySave = this.checkBox_ScreenDarkEnergySave.Checked;
            extendProperty.BlueProperty.ScreenDarkEnergySave = this.checkBox_ScreenDarkEnergySave.Checked;
            extendProperty.RedProperty.BestEnergySave = this.checkBox_BestEnergySave.Checked;
            extendProperty.GreenProperty.BestEnergySave = this.checkBox_BestEnergySave.Checked;
            extendProperty.BlueProperty.BestEnergySave = this.checkBox_BestEnergySave.Checked;
            extendProperty.RedProperty.OpenTestGrade = (byte)this.numericUpDown_OpenTestGradeR.Value;
            extendProperty.GreenProperty.OpenTestGrade = (byte)this.numericUpDown_OpenTestGradeG.Value;
            extendProperty.BlueProperty.OpenTestGrade = (byte)this.numericUpDown_OpenTestGradeB.Value;
            extendProperty.RedProperty.MoveingGrade = (byte)this.numericUpDown_MoveingGradeR.Value;
            extendProperty.GreenProperty.MoveingGrade = (byte)this.numericUpDown_MoveingGradeG.Value;
            extendProperty.BlueProperty.MoveingGrade = (byte)this.numericUpDown_MoveingGradeB.Value;
            extendProperty.RedProperty.ShortTestGrade = (byte)this.numericUpDown_ShortTestGradeR.Value;
            extendProperty.GreenProperty.ShortTestGrade = (byte)this.numericUpDown_ShortTestGradeG.Value;
            extendProperty.BlueProperty.ShortTestGrade = (byte)this.numericUpDown_ShortTestGradeB.Value;
            // The combo index is stored directly as the mode byte: index 1, short test, is stored
            // as 1.
            extendProperty.RedProperty.BadPointMode = (byte)this.comBox_BadPointMode.SelectedIndex;
            extendProperty.GreenProperty.BadPointMode = (byte)this.comBox_BadPointMode.SelectedIndex;
            extendProperty.BlueProperty.BadPointMode = (byte)this.comBox_BadPointMode.SelectedIndex;

            int redGian, greenGain, blueGain;
            // Gains come back from the gain control as ints through out parameters and are stored
            // without range checks here.
            this.uC_ChipCurrentGain1.GetCurrentGain(out redGian, out greenGain, out blueGain);
            extendProperty.RedGain = redGian;
            extendProperty.GreenGain = greenGain;
            extendProperty.BlueGain = blueGain;
        }

        /// <summary>
        /// 更新扩展属性页面的高级模式下的界面
        /// </summary>
        /// <param name="extendProperty">扩展属性</param>
        private void UpdateAdvancedUI(ChipRT5967RGBVExtendProperty extendProperty)
        {
            // The register view is refreshed only when all three colour properties exist.
            if (extendProperty == null || extendProperty.RedProperty == null ||
    extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // Group indices 0 to 4 map in order to the First to Fifth register panels.
            // GetAdvancedFromUI uses the same mapping in reverse, and the bad-point code reads
            // groups 0, 2 and 4 by these indices.
            byte[] regFirst = extendProperty.GetGroupBytes(0);
            byte[] regSecond = extendProperty.GetGroupBytes(1);
            byte[] regThird = extendProperty.GetGroupBytes(2);
            byte[] regFouth = extendProperty.GetGroupBytes(3);
            byte[] regFifth = extendProperty.GetGroupBytes(4);
            this.uC_ChipExtendRegFirst.UpdataRegValue(regFirst);
            this.uC_ChipExtendRegSecond.UpdataRegValue(regSecond);
            this.uC_ChipExtendRegThird.UpdataRegValue(regThird);
            this.uC_ChipExtendRegFourth.UpdataRegValue(regFouth);
            this.uC_ChipExtendRegFifth.UpdataRegValue(regFifth);
        }

        /// <summary>
        /// 获取扩展属性页面的高级模式下的界面中的值，并保存到扩展属性中
        /// </summary>
        /// <param name="extendProperty">扩展属性</param>
        private void GetAdvancedFromUI(ref ChipRT5967RGBVExtendProperty extendProperty)
        {
            // If any colour property is null, the register panels are not read and the copy keeps
            // its values.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // Each panel returns its bytes, and FromOneGroupBytes decodes them back into the group
            // with the same index.
            byte[] regFirst = this.uC_ChipExtendRegFirst.GetRegValue();
            byte[] regSecond = this.uC_ChipExtendRegSecond.GetRegValue();
            byte[] regThird = this.uC_ChipExtendRegThird.GetRegValue();
            byte[] regFouth = this.uC_ChipExtendRegFourth.GetRegValue();
            byte[] regFifth = this.uC_ChipExtendRegFifth.GetRegValue();
            this._extendProperty.FromOneGroupBytes(regFirst, 0);
            this._extendProperty.FromOneGroupBytes(regSecond, 1);
            this._extendProperty.FromOneGroupBytes(regThird, 2);
            this._extendProperty.FromOneGroupBytes(regFouth, 3);
            this._extendProperty.FromOneGroupBytes(regFifth, 4);
        }

        //改变坏点模式
        private void comBox_BadPointMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected mode is synced into all three colours at once, so a save in advanced
            // mode also carries the mode chosen here.
            if (this._extendProperty == null)
            {
                return;
            }

            //同步参数
            this._extendProperty.RedProperty.BadPointMode = (byte)this.comBox_BadPointMode.SelectedIndex;
            this._extendProperty.GreenProperty.BadPointMode = (byte)this.comBox_BadPointMode.SelectedIndex;
            this._extendProperty.BlueProperty.BadPointMode = (byte)this.comBox_BadPointMode.SelectedIndex;

            // Indices 0 and 1, open test and short test, switch bad-point handling on; index 2
            // switches it off. Reading ScanBdProp here also copies _extendProperty into the board
            // property through the getter.
            if (this.comBox_BadPointMode.SelectedIndex == 0 || this.comBox_BadPointMode.SelectedIndex == 1)
            {
                ScanBdProp.IsStarSwipPoint = true;
                SetBadPointEnToHW(true);
            }
            else
            {
                ScanBdProp.IsStarSwipPoint = false;
                SetBadPointEnToHW(false);
            }

            // SetBadPointEnToHW has already been called above; only the register writes below are
            // skipped when there is no proxy or no port.
            if (this.ServerProxy == null || this.SelectedPortName == null)
            {
                return;
            }

            // Register group 2 is regenerated from the mode just synced and written first. The
            // bad-point registers follow. All of these writes use an empty tag, so success shows
            // no message box.
            byte[] regvalue = this._extendProperty.GetGroupBytes(2);
            //PD配置
            SendRegDataToHW(0x1B000010, regvalue, "");

            //发送坏点数据
            SendBadPointData();

        }

        /// <summary>
        /// 去除坏点数据
        /// </summary>
        private void SendBadPointData()
        {
            // Group 0 is always sent as it is. Only the register 4 and register 5 payloads depend
            // on the mode.
            byte[] regValue01 = this._extendProperty.GetGroupBytes(0);
            byte[] regValue04 = new byte[6];
            byte[] regValue05 = new byte[6];
            byte[] regValueTemp = new byte[6];
            // Each payload is six bytes: a low and high byte pair for red, then green, then blue,
            // in that order.
            if (this.comBox_BadPointMode.SelectedIndex == 0 || this.comBox_BadPointMode.SelectedIndex == 1)
            {
                // From element 2 of each colour's RegisterArray, the low byte is sent with its two
                // lowest bits cleared and the high byte unchanged. For example, 0x1237 gives 0x34
                // and 0x12.
                regValue04[0] = (byte)(this._extendProperty.RedProperty.RegisterArray[2] & 0xFC);
                regValue04[1] = (byte)(this._extendProperty.RedProperty.RegisterArray[2] >> 0X08);
                regValue04[2] = (byte)(this._extendProperty.GreenProperty.RegisterArray[2] & 0xFC);
                regValue04[3] = (byte)(this._extendProperty.GreenProperty.RegisterArray[2] >> 0X08);
                regValue04[4] = (byte)(this._extendProperty.BlueProperty.RegisterArray[2] & 0xFC);
                regValue04[5] = (byte)(this._extendProperty.BlueProperty.RegisterArray[2] >> 0X08);

                // From element 4, the low byte keeps only its lowest six bits. For example, 0x12FF
                // gives 0x3F and 0x12.
                regValueTemp[0] = (byte)(this._extendProperty.RedProperty.RegisterArray[4] & 0x3F);
                regValueTemp[1] = (byte)(this._extendProperty.RedProperty.RegisterArray[4] >> 0X08);
                regValueTemp[2] = (byte)(this._extendProperty.GreenProperty.RegisterArray[4] & 0x3F);
                regValueTemp[3] = (byte)(this._extendProperty.GreenProperty.RegisterArray[4] >> 0X08);
                regValueTemp[4] = (byte)(this._extendProperty.BlueProperty.RegisterArray[4] & 0x3F);
                regValueTemp[5] = (byte)(this._extendProperty.BlueProperty.RegisterArray[4] >> 0X08);

                // The register 5 payload is that same temp data with bit 0x40 set in each high
                // byte, so 0x12 becomes 0x52. The unmodified temp bytes go out as the second
                // register 5 write.
                regValue05[0] = regValueTemp[0];
                regValue05[1] = (byte)(regValueTemp[1] | 0x40);
                regValue05[2] = regValueTemp[2];
                regValue05[3] = (byte)(regValueTemp[3] | 0x40);
                regValue05[4] = regValueTemp[4];
                regValue05[5] = (byte)(regValueTemp[5] | 0x40);

            }
            else
            {
                // With bad-point handling off, the stored groups are sent unmodified, and group 4
                // is used for both register 5 writes.
                regValue04 = this._extendProperty.GetGroupBytes(2);
                regValue05 = this._extendProperty.GetGroupBytes(4);
                regValueTemp = this._extendProperty.GetGroupBytes(4);
            }

            //发送Reg1
            SendRegDataToHW(0x1B000300, regValue01, "");
            //发送Reg4-1
            SendRegDataToHW(0x1B000308, regValue04, "");
            //发送Reg5-1
            SendRegDataToHW(0x1B000310, regValue05, "");
            //发送Reg5-2
            SendRegDataToHW(0x1B000318, regValueTemp, "");
        }

        /// <summary>
        /// 设置去坏点寄存器
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The command is sent only in open-test or short-test mode. In the off mode the button
            // click does nothing.
            if (this.comBox_BadPointMode.SelectedIndex == 0 ||this.comBox_BadPointMode.SelectedIndex==1)
            {
                // The single command byte is sent with the RemovePointResetCmd tag, so a
                // successful write shows the removal-success message.
                byte[] commandCode = new byte[1] { 0x02 };
                SendRegDataToHW(0x0100009E, commandCode, "RemovePointResetCmd");
            }
        }
        #endregion

        #region 按钮事件 
        //设置高级模式或普通模式
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks the coming mode change as a user action, so UpDateModel copies the current
            // view's values into the other view.
            this._isClick = true;

            // The flag is flipped before the call, so UpDateModel receives the target mode, not
            // the current one.
            this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;

            this.UpDateModel(this._extendProperty.IsAdvancedMode);

        }

        //设置默认值
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Without an OK answer in the confirmation box, nothing is changed.
            string strTemp = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult ret = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (ret != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            //设置参数默认值
            if (this._extendProperty != null)
            {
                // The default register values replace the copy first. The scan parameters are then
                // restored, so the defaults do not change them.
                this._extendProperty.SetChipRegisterDefaultValue();
                this.ResetParamToExtendProp();

                // UpdateParamer is given the board property after the reset, before either view is
                // redrawn.
                this._extendProperty.UpdateParamer(this._scanBdProp);

                // Only the visible view is refreshed from the defaults. The hidden view keeps its
                // old values until the next mode switch carries values across.
                if (this.panel_Expert.Visible)
                {
                    this._extendProperty.IsAdvancedMode = true;
                    this.UpdateAdvancedUI(this._extendProperty);
                }
                else
                {
                    this._extendProperty.IsAdvancedMode = false;
                    this.UpdateNormalUI(this._extendProperty);
                }
            }
        }

        //发送设置
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Saving and sending are one action: SendExtendData first runs SaveDataParam, then
            // writes the special byte group with the SendExtendData tag, which shows a success or
            // failure box.
            this.SendExtendData();
        }
        #endregion

        #region 给控制卡发送数据
        /// <summary>
        /// 发送扩展属性数据
        /// </summary>
        private void SendExtendData()
        {
            // SaveDataParam runs inside this method, so whatever the visible view holds is stored
            // before the bytes are built.
            if (this._extendProperty == null)
            {
                return;
            }

            //更新参数
            this.SaveDataParam();

            //取得寄存器的字节数组
            byte[] regValues = this._extendProperty.GetSpecialGroupBytes();
            //发送
            SendRegDataToHW(0x1B000000, regValues, "SendExtendData");
        }

        /// <summary>
        /// Every write in this page goes through this method and ends in
        /// CompleteRequestSendExtendData. The strTag passed in decides which success message
        /// appears, if any.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit register address is split into two 16-bit halves for the request:
            // 0x1B000308 becomes high 0x1B00 and low 0x0308.
            ushort highAddr = (ushort)(dataAddr >> 16);
            ushort lowAddr = (ushort)dataAddr;

            //创建写数据请求包
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(this.SelectedPortName, 0XFE, 0XFF,
             0x01, 0xFF, 0xFFFF, highAddr, lowAddr,
                     0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                     strTag, false, data, data.Length, null, CompleteRequestSendExtendData);

            //发送请求写数据包
            this.ServerProxy.SendRequestWriteData(requestWriteData);
        }

        /// <summary>
        /// 写数据响应后操作
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">接收到的响应事件</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread. In that case the else branch re-enters
            // this method through Invoke, so the message boxes are always shown from the control's
            // thread.
            if (!this.InvokeRequired)
            {
                string strTemp = string.Empty;

                //判断是否发送成功
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == Nova.IO.Port.CommResults.CommSucceed) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    // A success dialog appears only for the "SendExtendData" and
                    // "RemovePointResetCmd" tags. Requests with any other tag, including
                    // the empty tag, finish silently on success. Every tag
                    // still gets the failure dialog.
                    if (e.Request.Tag == "SendExtendData")
                    {
                        //1、成功提示窗口，发送成功
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strTemp))
                        {
                            strTemp = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        //1、成功提示窗口，设置成功
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strTemp))
                        {
                            strTemp = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                }
                else
                {
                    //1、失败提示窗口，发送失败
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strTemp))
                    {
                        strTemp = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Invoke blocks until the UI thread has run the handler, so the calling thread
                // waits while any message box is open.
                CompletePackageRequestEventHandler back = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(back, new object[] { sender, e });
            }
        }
        #endregion

        /// <summary>
        /// 在点击"高级模式"后更新GUI
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Skipped while UpDateModel sets the text. Any other change to the button text is
            // replaced with the translated label for the panel that is visible now.
            if (!this._isInitUI)
            {
                string textValue = "高级模式";
                // With the register panel showing, the button offers normal mode; otherwise it
                // offers advanced mode. The built-in Chinese texts are the fallback when no
                // translation is found.
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out textValue))
                    {
                        textValue = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out textValue))
                    {
                        textValue = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = textValue;
            }
        }
    }
}
