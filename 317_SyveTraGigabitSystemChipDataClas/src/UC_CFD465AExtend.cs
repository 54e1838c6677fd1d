/*
 * Edits one chip's extended register settings in a user control and sends them to scan boards. The
 * ScanBdProp setter clones the board's chip property into _extendProperty. Load then shows that
 * object two ways: as per-channel R/G/B controls on the normal panel, or as five raw register
 * groups on the expert panel laid over it. The mode button reads the visible view into
 * _extendProperty and writes it out to the other view, so this one object keeps the two views in
 * step. SaveDataParam reads the active view back and hands the result to the board property;
 * SendExtendData calls it before sending the five groups asynchronously, and the soft-reset box
 * sends its own one-byte command.
 */
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_CFD465AExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip settings that both views read from and write to. It is replaced
        /// by a clone whenever ScanBdProp is set to a board carrying this property type, and copied
        /// back into the board by the ScanBdProp getter and SaveDataParam.
        /// </summary>
        private ChipCFD465ARGBVExtendProperty _extendProperty = new ChipCFD465ARGBVExtendProperty();
        /// <summary>
        /// Set only by the mode button, so EnabledControl knows to carry values between the views.
        /// EnabledControl clears it again, so the call from Load switches panels without copying or
        /// sending anything.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// Held true while EnabledControl switches panels and reset to false when it ends.
        /// </summary>
        private bool _isInitUI;
        /// <summary>
        /// Combo box captions for stored codes 0 and 1. The array references are readonly, but
        /// Translate2 overwrites the elements with localized text, and that must happen before
        /// InitComboxItems builds item lists from them.
        /// </summary>
        private readonly string[] _strCouplingOptimizationMode = { "手动", "自动" };
        private readonly string[] _strScanMode = { "正常", "奇偶扫" };
        private readonly string[] _strOpenSpeed = { "慢", "快" };
        private readonly string[] _strDataOutput = { "下降沿", "上升沿" };
        /// <summary>
        /// GCLK flags cached from the chip property in the ScanBdProp setter. ResetScanBdPropData
        /// and SaveDataParam write them back into _extendProperty each time, so those properties
        /// keep the values the board came with.
        /// </summary>
        private bool _isEnMultiplyGclk;
        private bool _isGclkDoubleLine;
        /// <summary>
        /// Board description that ScanBdProp returns. It starts as a new object, and the setter
        /// replaces it with the caller's own instance, so later writes to its ChipPropey reach the
        /// caller's board object.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        public UC_CFD465AExtend()
        {
            InitializeComponent();
            // Sets the chip type reported through the base class right after the designer builds
            // the controls; the number is passed as it stands.
            base.ChipType = new ChipType(280);
        }

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Reading the property first copies _extendProperty into the board's chip
                // property, so a caller sees the latest stored values. Edits still sitting in the
                // on-screen controls are not included, because only _extendProperty is copied, not
                // the controls.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipCFD465ARGBVExtendProperty);
                return _scanBdProp;
            }

            set
            {
                // The reference is kept even when the chip property is another type; in that case
                // _extendProperty keeps whatever it held before.
                _scanBdProp = value;
                if (value.ChipPropey is ChipCFD465ARGBVExtendProperty)
                {
                    ChipCFD465ARGBVExtendProperty tmpCFD456AExtendProperty = value.ChipPropey as ChipCFD465ARGBVExtendProperty;
                    // A clone, so edits in this control do not reach the caller's object until the
                    // getter or SaveDataParam copies them back.
                    _extendProperty = (ChipCFD465ARGBVExtendProperty)tmpCFD456AExtendProperty.Clone();
                    // Scan type, sub-field count and gray depth are taken from the board rather
                    // than from the stored chip property, so the board's values win over any saved
                    // ones.
                    _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                    _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                    _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
                    // The GCLK flags are cached here so ResetScanBdPropData can restore them
                    // later.
                    _isGclkDoubleLine = _extendProperty.GclkDoubleLine;
                    _isEnMultiplyGclk = _extendProperty.EnGCLKMutiRate;
                }
            }
        }

        private void UC_CFD465AExtend_Load(object sender, EventArgs e)
        {
            // Translate2 must run before InitComboxItems, because the Init helpers copy the
            // caption strings into new items at the moment they are called; translating later
            // would leave the bound lists in the default language.
            Translate2();
            InitComboxItems();
            UpdateLanguage();
            // Translate indexes StrRegList 0 to 4, so the base list must hold at least five names,
            // one per register editor, or indexing throws.
            Translate();

            // The soft-reset box is filled before the views; see UpdateSoftResetUI for the command
            // this can send during load.
            UpdateSoftResetUI(_extendProperty);
            // Both views are filled from the same property, so whichever panel EnabledControl
            // shows is already current.
            UpdateAdvancedUI(_extendProperty);
            UpdateOrdinaryUI(_extendProperty);
            InitCurrentGain();

            // _isClick is still false here, so this only shows the right panel and sets the button
            // caption for the stored mode; nothing is copied or sent.
            EnabledControl(_extendProperty.IsAdvancedMode);
            //高级模式页面覆盖在普通模式页面上
            panel_Expert.Location = panel_Normal.Location;
            // The height is kept but the control is narrowed to 712 pixels, since the expert panel
            // no longer sits to the right of the normal one.
            Size = new System.Drawing.Size(712, Size.Height);
        }

        public override void SaveDataParam()
        {
            //保存高级模式或者普通模式的数据
            if (_extendProperty.IsAdvancedMode)
            {
                // In advanced mode the five raw register groups are the source, and the normal
                // panel's settings are ignored.
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                // In normal mode the per-channel controls and the current gains are the source.
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }

            // Board-derived fields are applied after the UI has been read. ResetScanBdPropData
            // does not set SubField, which is why the lines below add it.
            ResetScanBdPropData();
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.GclkDoubleLine = _isGclkDoubleLine;
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // The board now references _extendProperty itself, so later changes to _extendProperty
            // show through the board without another copy.
            _scanBdProp.ChipPropey = _extendProperty;
            // Reading ScanBdProp here runs its getter, which performs the same CopyTo once before
            // this one.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD465ARGBVExtendProperty);
        }

        #region 翻译和语言无关函数

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // Each register editor gets the current language file first, then its caption from
            // StrRegList, with index n-1 going to editor n.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
            ChipExtReg5.RegName = StrRegList[4];
        }


        private void Translate2()
        {
            // Each key is looked up in LanguageTable, and the element's current text is the
            // fallback. A repeated call therefore keeps an already translated value when the key
            // is missing.
            _strCouplingOptimizationMode[0] = GetLangControlText(LanguageTable, "Manual", _strCouplingOptimizationMode[0]);
            _strCouplingOptimizationMode[1] = GetLangControlText(LanguageTable, "Automatic", _strCouplingOptimizationMode[1]);
            _strScanMode[0] = GetLangControlText(LanguageTable, "Normal", _strScanMode[0]);
            _strScanMode[1] = GetLangControlText(LanguageTable, "OddEvenScan", _strScanMode[1]);
            _strOpenSpeed[0] = GetLangControlText(LanguageTable, "slow", _strOpenSpeed[0]);
            _strOpenSpeed[1] = GetLangControlText(LanguageTable, "fast", _strOpenSpeed[1]);
            _strDataOutput[0] = GetLangControlText(LanguageTable, "FallingEdge", _strDataOutput[0]);
            _strDataOutput[1] = GetLangControlText(LanguageTable, "RisingEdge", _strDataOutput[1]);
        }
        #endregion

        private void SetDisPlayMember()
        {
            // Each box shows the Name member of its ComboBoxDataSet items; the Data member holds
            // the code that GetOrdinaryFromUI writes into the chip property.
            comboBox_RCouplingOptimizationMode.DisplayMember = "Name";
            comboBox_GCouplingOptimizationMode.DisplayMember = "Name";
            comboBox_BCouplingOptimizationMode.DisplayMember = "Name";

            comboBox_RScanMode.DisplayMember = "Name";
            comboBox_GScanMode.DisplayMember = "Name";
            comboBox_BScanMode.DisplayMember = "Name";

            comboBox_ROpenSpeed.DisplayMember = "Name";
            comboBox_GOpenSpeed.DisplayMember = "Name";
            comboBox_BOpenSpeed.DisplayMember = "Name";

            comboBox_RCurrentGear.DisplayMember = "Name";
            comboBox_GCurrentGear.DisplayMember = "Name";
            comboBox_BCurrentGear.DisplayMember = "Name";


            comboBox_RConstantCurrentInflectionPoint.DisplayMember = "Name";
            comboBox_GConstantCurrentInflectionPoint.DisplayMember = "Name";
            comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";

            comboBox_ROpenCheckThresholdValue.DisplayMember = "Name";
            comboBox_GOpenCheckThresholdValue.DisplayMember = "Name";
            comboBox_BOpenCheckThresholdValue.DisplayMember = "Name";

            comboBox_RDataOutput.DisplayMember = "Name";
            comboBox_GDataOutput.DisplayMember = "Name";
            comboBox_BDataOutput.DisplayMember = "Name";
        }

        /// <summary>
        /// 初始化各comBox中的下拉项
        /// </summary>
        private void InitComboxItems()
        {
            // Each box gets a fresh list from its own Init call. If the R, G and B boxes were
            // bound to one list, they would share a currency manager, and picking an item in one
            // would change all three. Binding a non-empty list also selects its first item, so
            // SelectedItem is not null when GetOrdinaryFromUI casts it.
            comboBox_RCouplingOptimizationMode.DataSource = InitCouplingOptimizationMode();
            comboBox_GCouplingOptimizationMode.DataSource = InitCouplingOptimizationMode();
            comboBox_BCouplingOptimizationMode.DataSource = InitCouplingOptimizationMode();

            comboBox_RScanMode.DataSource = InitScanMode();
            comboBox_GScanMode.DataSource = InitScanMode();
            comboBox_BScanMode.DataSource = InitScanMode();

            comboBox_ROpenSpeed.DataSource = InitOpenSpeed();
            comboBox_GOpenSpeed.DataSource = InitOpenSpeed();
            comboBox_BOpenSpeed.DataSource = InitOpenSpeed();

            comboBox_RCurrentGear.DataSource = InitCurrentGear();
            comboBox_GCurrentGear.DataSource = InitCurrentGear();
            comboBox_BCurrentGear.DataSource = InitCurrentGear();


            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();

            comboBox_ROpenCheckThresholdValue.DataSource = InitOpenCheckThresholdValue();
            comboBox_GOpenCheckThresholdValue.DataSource = InitOpenCheckThresholdValue();
            comboBox_BOpenCheckThresholdValue.DataSource = InitOpenCheckThresholdValue();

            comboBox_RDataOutput.DataSource = InitDataOutput();
            comboBox_GDataOutput.DataSource = InitDataOutput();
            comboBox_BDataOutput.DataSource = InitDataOutput();
            SetDisPlayMember();
        }

        /// <summary>
        /// Two-item lists carry codes 0 and 1 in display order, so list index and stored code match
        /// for these boxes.
        /// </summary>
        private List<ComboBoxDataSet> InitOpenSpeed()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet(_strOpenSpeed[0],0),
                new ComboBoxDataSet(_strOpenSpeed[1],1),
            };
        }

        private List<ComboBoxDataSet> InitCouplingOptimizationMode()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet(_strCouplingOptimizationMode[0],0),
                new ComboBoxDataSet(_strCouplingOptimizationMode[1],1),
            };
        }

        private List<ComboBoxDataSet> InitScanMode()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet(_strScanMode[0],0),
                new ComboBoxDataSet(_strScanMode[1],1),
            };
        }

        private List<ComboBoxDataSet> InitDataOutput()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet(_strDataOutput[0],0),
                new ComboBoxDataSet(_strDataOutput[1],1),
            };
        }

        /// <summary>
        /// These codes are not in display order: "0.2V" stores 3, "0.3V" 1, "0.4V" 2 and "0.5V" 0.
        /// Picking "0.2V" writes KneePointSetting 3, and a stored 0 belongs to the fourth item, so
        /// index and code differ here.
        /// </summary>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0.2V",3),
                new ComboBoxDataSet("0.3V",1),
                new ComboBoxDataSet("0.4V",2),
                new ComboBoxDataSet("0.5V",0),
            };
        }

        /// <summary>
        /// Codes follow display order here: "0.2V" is 0, rising to "1.6V" as 3.
        /// </summary>
        private List<ComboBoxDataSet> InitOpenCheckThresholdValue()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0.2V",0),
                new ComboBoxDataSet("0.6V",1),
                new ComboBoxDataSet("1.0V",2),
                new ComboBoxDataSet("1.6V",3),
            };
        }

        /// <summary>
        /// Each caption is one above its code: selecting gear "3" stores CurrentGear 2, and a
        /// stored 0 shows as "1".
        /// </summary>
        private List<ComboBoxDataSet> InitCurrentGear()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("1",0),
                new ComboBoxDataSet("2",1),
                new ComboBoxDataSet("3",2),
                new ComboBoxDataSet("4",3),
            };
        }

        /// <summary>
        /// 更新软复位
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateSoftResetUI(ChipCFD465ARGBVExtendProperty extendProperty)
        {
            // Setting Checked to a different value raises CheckedChanged. That stores the flag
            // again and sends the soft-reset command right away, so a stored true sends it during
            // Load.
            checkBox_ResetSoft.Checked = extendProperty.SoftReset;
        }

        /// <summary>
        /// 更新高级模式的每一项
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateAdvancedUI(ChipCFD465ARGBVExtendProperty extendProperty)
        {
            // The checks look at the field while the bytes below come from the parameter. Every
            // caller here passes _extendProperty, so both are the same object.
            if (_extendProperty == null)
                return;
            if (_extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;

            // Board-derived fields are set before the group bytes are built, so any of them that
            // the byte builders use are current.
            ResetScanBdPropData();
            var arrFirst = extendProperty.GetFirstGroupBytes();
            var arrSecond = extendProperty.GetSecondGroupBytes();
            var arrThird = extendProperty.GetThirdGroupBytes();
            var arrFourth = extendProperty.GetFourthGroupBytes();
            var arrFifth = extendProperty.GetFifthGroupBytes();
            // Group n goes to editor n. GetAdvancedFromUI and SendExtendData use the same
            // numbering, so the editors must stay in this order.
            ChipExtReg1.UpdataRegValue(arrFirst);
            ChipExtReg2.UpdataRegValue(arrSecond);
            ChipExtReg3.UpdataRegValue(arrThird);
            ChipExtReg4.UpdataRegValue(arrFourth);
            ChipExtReg5.UpdataRegValue(arrFifth);
        }

        /// <summary>
        /// 更新普通模式每一项
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateOrdinaryUI(ChipCFD465ARGBVExtendProperty extendProperty)
        {
            // Same guard as UpdateAdvancedUI; the field and the parameter are one object for every
            // caller here.
            if (_extendProperty == null)
                return;
            if (_extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;

            #region 5组灰度调整限制
            // Each setting is written three times, for red, green and blue. The designer caps
            // these boxes at 3 for uniformity, coupling strength, coupling range and pre-drive
            // time; at 7 for line-blank strength and low-gray pay; at 31 for low-gray compensation
            // and Delay0; and at 1 for the rest.
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, extendProperty.RedProperty.LowAshImport);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, extendProperty.GreenProperty.LowAshImport);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, extendProperty.BlueProperty.LowAshImport);

            SetNumericUpDownControlValue(numericUpDown_RLineBlankStrength, extendProperty.RedProperty.LineBlankStrength);
            SetNumericUpDownControlValue(numericUpDown_GLineBlankStrength, extendProperty.GreenProperty.LineBlankStrength);
            SetNumericUpDownControlValue(numericUpDown_BLineBlankStrength, extendProperty.BlueProperty.LineBlankStrength);

            checkBox_RLineBlankStrengthModel.Checked = extendProperty.RedProperty.LineBlankStrengthModel;
            checkBox_GLineBlankStrengthModel.Checked = extendProperty.GreenProperty.LineBlankStrengthModel;
            checkBox_BLineBlankStrengthModel.Checked = extendProperty.BlueProperty.LineBlankStrengthModel;

            SetNumericUpDownControlValue(numericUpDown_RCouplingStrengthAdjust, extendProperty.RedProperty.CouplingStrengthAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingStrengthAdjust, extendProperty.GreenProperty.CouplingStrengthAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingStrengthAdjust, extendProperty.BlueProperty.CouplingStrengthAdjust);

            SetNumericUpDownControlValue(numericUpDown_ROpenTestPointAdjust, extendProperty.RedProperty.OpenTestPointAdjust);
            SetNumericUpDownControlValue(numericUpDown_GOpenTestPointAdjust, extendProperty.GreenProperty.OpenTestPointAdjust);
            SetNumericUpDownControlValue(numericUpDown_BOpenTestPointAdjust, extendProperty.BlueProperty.OpenTestPointAdjust);

            checkBox_RCouplingOptimizationEn.Checked = extendProperty.RedProperty.CouplingOptimizationEn;
            checkBox_GCouplingOptimizationEn.Checked = extendProperty.GreenProperty.CouplingOptimizationEn;
            checkBox_BCouplingOptimizationEn.Checked = extendProperty.BlueProperty.CouplingOptimizationEn;

            SetComBoxValue(comboBox_RCouplingOptimizationMode, _extendProperty.RedProperty.CouplingOptimizationEnModel);
            SetComBoxValue(comboBox_GCouplingOptimizationMode, _extendProperty.GreenProperty.CouplingOptimizationEnModel);
            SetComBoxValue(comboBox_BCouplingOptimizationMode, _extendProperty.BlueProperty.CouplingOptimizationEnModel);

            SetNumericUpDownControlValue(numericUpDown_RCouplingRangeAdjust, extendProperty.RedProperty.CouplingRangeAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingRangeAdjust, extendProperty.GreenProperty.CouplingRangeAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingRangeAdjust, extendProperty.BlueProperty.CouplingRangeAdjust);

            checkBox_RPerDriverEnable.Checked = extendProperty.RedProperty.PerDriverEnable;
            checkBox_GPerDriverEnable.Checked = extendProperty.GreenProperty.PerDriverEnable;
            checkBox_BPerDriverEnable.Checked = extendProperty.BlueProperty.PerDriverEnable;

            checkBox_ROpenProtectEnable.Checked = extendProperty.RedProperty.OpenProtectEnable;
            checkBox_GOpenProtectEnable.Checked = extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_BOpenProtectEnable.Checked = extendProperty.BlueProperty.OpenProtectEnable;

            SetComBoxValue(comboBox_RScanMode, _extendProperty.RedProperty.ScanMode);
            SetComBoxValue(comboBox_GScanMode, _extendProperty.GreenProperty.ScanMode);
            SetComBoxValue(comboBox_BScanMode, _extendProperty.BlueProperty.ScanMode);

            SetComBoxValue(comboBox_ROpenSpeed, _extendProperty.RedProperty.OpenSpeed);
            SetComBoxValue(comboBox_GOpenSpeed, _extendProperty.GreenProperty.OpenSpeed);
            SetComBoxValue(comboBox_BOpenSpeed, _extendProperty.BlueProperty.OpenSpeed);

            SetComBoxValue(comboBox_RCurrentGear, _extendProperty.RedProperty.CurrentGear);
            SetComBoxValue(comboBox_GCurrentGear, _extendProperty.GreenProperty.CurrentGear);
            SetComBoxValue(comboBox_BCurrentGear, _extendProperty.BlueProperty.CurrentGear);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength, extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength, extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength, extendProperty.BlueProperty.LowGrayCompsentionStrength);

            checkBox_ROpenDynamicTestEnable.Checked = extendProperty.RedProperty.OpenDynamicTestEnable;
            checkBox_GOpenDynamicTestEnable.Checked = extendProperty.GreenProperty.OpenDynamicTestEnable;
            checkBox_BOpenDynamicTestEnable.Checked = extendProperty.BlueProperty.OpenDynamicTestEnable;

            SetNumericUpDownControlValue(numericUpDown_RWakeUpSet, extendProperty.RedProperty.AwakeSetting);
            SetNumericUpDownControlValue(numericUpDown_GWakeUpSet, extendProperty.GreenProperty.AwakeSetting);
            SetNumericUpDownControlValue(numericUpDown_BWakeUpSet, extendProperty.BlueProperty.AwakeSetting);

            SetComBoxValue(comboBox_RConstantCurrentInflectionPoint, _extendProperty.RedProperty.KneePointSetting);
            SetComBoxValue(comboBox_GConstantCurrentInflectionPoint, _extendProperty.GreenProperty.KneePointSetting);
            SetComBoxValue(comboBox_BConstantCurrentInflectionPoint, _extendProperty.BlueProperty.KneePointSetting);

            checkBox_RDynamicEnergySavingEn.Checked = extendProperty.RedProperty.DynaEneagry;
            checkBox_GDynamicEnergySavingEn.Checked = extendProperty.GreenProperty.DynaEneagry;
            checkBox_BDynamicEnergySavingEn.Checked = extendProperty.BlueProperty.DynaEneagry;

            SetNumericUpDownControlValue(numericUpDown_RLineEliminationLength, extendProperty.RedProperty.LineBlankTimer);
            SetNumericUpDownControlValue(numericUpDown_GLineEliminationLength, extendProperty.GreenProperty.LineBlankTimer);
            SetNumericUpDownControlValue(numericUpDown_BLineEliminationLength, extendProperty.BlueProperty.LineBlankTimer);

            SetNumericUpDownControlValue(numericUpDown_RPerDriverMode, extendProperty.RedProperty.DriverModel);
            SetNumericUpDownControlValue(numericUpDown_GPerDriverMode, extendProperty.GreenProperty.DriverModel);
            SetNumericUpDownControlValue(numericUpDown_BPerDriverMode, extendProperty.BlueProperty.DriverModel);

            SetNumericUpDownControlValue(numericUpDown_RPerDriverTimeSetting, extendProperty.RedProperty.DriverModelTimer);
            SetNumericUpDownControlValue(numericUpDown_GPerDriverTimeSetting, extendProperty.GreenProperty.DriverModelTimer);
            SetNumericUpDownControlValue(numericUpDown_BPerDriverTimeSetting, extendProperty.BlueProperty.DriverModelTimer);

            SetComBoxValue(comboBox_ROpenCheckThresholdValue, _extendProperty.RedProperty.OpenSave);
            SetComBoxValue(comboBox_GOpenCheckThresholdValue, _extendProperty.GreenProperty.OpenSave);
            SetComBoxValue(comboBox_BOpenCheckThresholdValue, _extendProperty.BlueProperty.OpenSave);

            SetNumericUpDownControlValue(numericUpDown_RLowAshplay, extendProperty.RedProperty.LowAshplay);
            SetNumericUpDownControlValue(numericUpDown_GLowAshplay, extendProperty.GreenProperty.LowAshplay);
            SetNumericUpDownControlValue(numericUpDown_BLowAshplay, extendProperty.BlueProperty.LowAshplay);

            checkBox_RDynaClock.Checked = extendProperty.RedProperty.DynaClock;
            checkBox_GDynaClock.Checked = extendProperty.GreenProperty.DynaClock;
            checkBox_BDynaClock.Checked = extendProperty.BlueProperty.DynaClock;

            SetNumericUpDownControlValue(numericUpDown_RLowAshPaySetting, extendProperty.RedProperty.LowAshPaySetting);
            SetNumericUpDownControlValue(numericUpDown_GLowAshPaySetting, extendProperty.GreenProperty.LowAshPaySetting);
            SetNumericUpDownControlValue(numericUpDown_BLowAshPaySetting, extendProperty.BlueProperty.LowAshPaySetting);

            SetNumericUpDownControlValue(numericUpDown_RDelay0, _extendProperty.RedProperty.Delay);
            SetNumericUpDownControlValue(numericUpDown_GDelay0, _extendProperty.GreenProperty.Delay);
            SetNumericUpDownControlValue(numericUpDown_BDelay0, _extendProperty.BlueProperty.Delay);

            SetComBoxValue(comboBox_RDataOutput, _extendProperty.RedProperty.PrintDataSetting);
            SetComBoxValue(comboBox_GDataOutput, _extendProperty.GreenProperty.PrintDataSetting);
            SetComBoxValue(comboBox_BDataOutput, _extendProperty.BlueProperty.PrintDataSetting);
            #endregion

            // Current gains are pushed to the gain control last, so every refresh of the normal
            // view also refreshes the gains.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Copies scan type and gray depth from the board, and the cached GCLK flags, into
        /// _extendProperty. It leaves SubField alone. It runs before group bytes are built and
        /// after defaults are loaded, so these fields always follow the board.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.GclkDoubleLine = _isGclkDoubleLine;
        }

        private void InitCurrentGain()
        {
            // Step info is assigned to the gain control before the three gain values are set on
            // it.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void GetAdvancedFromUI(ChipCFD465ARGBVExtendProperty extendProperty)
        {
            if (_extendProperty == null)
                return;
            if (_extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;

            var arrFirst = ChipExtReg1.GetRegValue();
            var arrSecond = ChipExtReg2.GetRegValue();
            var arrThrid = ChipExtReg3.GetRegValue();
            var arrFourth = ChipExtReg4.GetRegValue();
            var arrFifth = ChipExtReg5.GetRegValue();

            // Each group is copied into a zero-filled 8-byte buffer. An editor returning 5 bytes
            // leaves bytes 5 to 7 at 0, while one returning more than 8 makes Array.Copy throw
            // ArgumentException.
            var arr1 = new byte[8];
            Array.Copy(arrFirst, arr1, arrFirst.Length);
            var arr2 = new byte[8];
            Array.Copy(arrSecond, arr2, arrSecond.Length);
            var arr3 = new byte[8];
            Array.Copy(arrThrid, arr3, arrThrid.Length);
            var arr4 = new byte[8];
            Array.Copy(arrFourth, arr4, arrFourth.Length);
            var arr5 = new byte[8];
            Array.Copy(arrFifth, arr5, arrFifth.Length);
            // While the expert panel is visible, byte 6 of the first group is forced to 0x01
            // whatever the editor held. When EnabledControl calls this after hiding the panel,
            // that byte keeps the editor's value.
            if (panel_Expert.Visible)
            {
                arr1[6] = 0x01;
            }

            // The buffers are parsed back into the property in the same group order used to fill
            // the editors.
            extendProperty.FromFirstGroupBytes(arr1);
            extendProperty.FromSecondGroupBytes(arr2);
            extendProperty.FromThirdGroupBytes(arr3);
            extendProperty.FromFourthGroupBytes(arr4);
            extendProperty.FromFifthGroupBytes(arr5);
        }

        private void GetOrdinaryFromUI(ChipCFD465ARGBVExtendProperty extendProperty)
        {
            // This guard checks the parameter. The combo lines below write through the field,
            // which is the same object for every caller here.
            if (extendProperty == null)
                return;
            if (extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
                return;

            #region 5组灰度驱动
            // NumericUpDown values are decimals with the default minimum of 0 and maxima of at
            // most 31, so these byte casts stay in range.
            extendProperty.RedProperty.LowAshImport = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            extendProperty.GreenProperty.LowAshImport = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            extendProperty.BlueProperty.LowAshImport = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;

            extendProperty.RedProperty.LineBlankStrength = (byte)numericUpDown_RLineBlankStrength.Value;
            extendProperty.GreenProperty.LineBlankStrength = (byte)numericUpDown_GLineBlankStrength.Value;
            extendProperty.BlueProperty.LineBlankStrength = (byte)numericUpDown_BLineBlankStrength.Value;

            extendProperty.RedProperty.LineBlankStrengthModel = checkBox_RLineBlankStrengthModel.Checked;
            extendProperty.GreenProperty.LineBlankStrengthModel = checkBox_GLineBlankStrengthModel.Checked;
            extendProperty.BlueProperty.LineBlankStrengthModel = checkBox_BLineBlankStrengthModel.Checked;

            extendProperty.RedProperty.CouplingStrengthAdjust = (byte)numericUpDown_RCouplingStrengthAdjust.Value;
            extendProperty.GreenProperty.CouplingStrengthAdjust = (byte)numericUpDown_GCouplingStrengthAdjust.Value;
            extendProperty.BlueProperty.CouplingStrengthAdjust = (byte)numericUpDown_BCouplingStrengthAdjust.Value;

            extendProperty.RedProperty.OpenTestPointAdjust = (byte)numericUpDown_ROpenTestPointAdjust.Value;
            extendProperty.GreenProperty.OpenTestPointAdjust = (byte)numericUpDown_GOpenTestPointAdjust.Value;
            extendProperty.BlueProperty.OpenTestPointAdjust = (byte)numericUpDown_BOpenTestPointAdjust.Value;

            extendProperty.RedProperty.CouplingOptimizationEn = checkBox_RCouplingOptimizationEn.Checked;
            extendProperty.GreenProperty.CouplingOptimizationEn = checkBox_GCouplingOptimizationEn.Checked;
            extendProperty.BlueProperty.CouplingOptimizationEn = checkBox_BCouplingOptimizationEn.Checked;

            // Each selection is cast to ComboBoxDataSet and its Data is converted with
            // Convert.ToByte. With no selection the cast yields null and reading Data throws; the
            // bound lists avoid that by always having an item selected.
            _extendProperty.RedProperty.CouplingOptimizationEnModel = Convert.ToByte(((ComboBoxDataSet)comboBox_RCouplingOptimizationMode.SelectedItem).Data);
            _extendProperty.GreenProperty.CouplingOptimizationEnModel = Convert.ToByte(((ComboBoxDataSet)comboBox_GCouplingOptimizationMode.SelectedItem).Data);
            _extendProperty.BlueProperty.CouplingOptimizationEnModel = Convert.ToByte(((ComboBoxDataSet)comboBox_BCouplingOptimizationMode.SelectedItem).Data);

            extendProperty.RedProperty.CouplingRangeAdjust = (byte)numericUpDown_RCouplingRangeAdjust.Value;
            extendProperty.GreenProperty.CouplingRangeAdjust = (byte)numericUpDown_GCouplingRangeAdjust.Value;
            extendProperty.BlueProperty.CouplingRangeAdjust = (byte)numericUpDown_BCouplingRangeAdjust.Value;

            extendProperty.RedProperty.PerDriverEnable = checkBox_RPerDriverEnable.Checked;
            extendProperty.GreenProperty.PerDriverEnable = checkBox_GPerDriverEnable.Checked;
            extendProperty.BlueProperty.PerDriverEnable = checkBox_BPerDriverEnable.Checked;


            extendProperty.RedProperty.OpenProtectEnable = checkBox_ROpenProtectEnable.Checked;
            extendProperty.GreenProperty.OpenProtectEnable = checkBox_GOpenProtectEnable.Checked;
            extendProperty.BlueProperty.OpenProtectEnable = checkBox_BOpenProtectEnable.Checked;

            _extendProperty.RedProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RScanMode.SelectedItem).Data);
            _extendProperty.GreenProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GScanMode.SelectedItem).Data);
            _extendProperty.BlueProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BScanMode.SelectedItem).Data);

            _extendProperty.RedProperty.OpenSpeed = Convert.ToByte(((ComboBoxDataSet)comboBox_ROpenSpeed.SelectedItem).Data);
            _extendProperty.GreenProperty.OpenSpeed = Convert.ToByte(((ComboBoxDataSet)comboBox_GOpenSpeed.SelectedItem).Data);
            _extendProperty.BlueProperty.OpenSpeed = Convert.ToByte(((ComboBoxDataSet)comboBox_BOpenSpeed.SelectedItem).Data);

            _extendProperty.RedProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_RCurrentGear.SelectedItem).Data);
            _extendProperty.GreenProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_GCurrentGear.SelectedItem).Data);
            _extendProperty.BlueProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_BCurrentGear.SelectedItem).Data);

            extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_RLowGrayCompsentionStrength.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_GLowGrayCompsentionStrength.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_BLowGrayCompsentionStrength.Value;

            extendProperty.RedProperty.OpenDynamicTestEnable = checkBox_ROpenDynamicTestEnable.Checked;
            extendProperty.GreenProperty.OpenDynamicTestEnable = checkBox_GOpenDynamicTestEnable.Checked;
            extendProperty.BlueProperty.OpenDynamicTestEnable = checkBox_BOpenDynamicTestEnable.Checked;

            extendProperty.RedProperty.AwakeSetting = (byte)numericUpDown_RWakeUpSet.Value;
            extendProperty.GreenProperty.AwakeSetting = (byte)numericUpDown_GWakeUpSet.Value;
            extendProperty.BlueProperty.AwakeSetting = (byte)numericUpDown_BWakeUpSet.Value;

            _extendProperty.RedProperty.KneePointSetting = Convert.ToByte(((ComboBoxDataSet)comboBox_RConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.GreenProperty.KneePointSetting = Convert.ToByte(((ComboBoxDataSet)comboBox_GConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.BlueProperty.KneePointSetting = Convert.ToByte(((ComboBoxDataSet)comboBox_BConstantCurrentInflectionPoint.SelectedItem).Data);

            extendProperty.RedProperty.DynaEneagry = checkBox_RDynamicEnergySavingEn.Checked;
            extendProperty.GreenProperty.DynaEneagry = checkBox_GDynamicEnergySavingEn.Checked;
            extendProperty.BlueProperty.DynaEneagry = checkBox_BDynamicEnergySavingEn.Checked;

            extendProperty.RedProperty.LineBlankTimer = (byte)numericUpDown_RLineEliminationLength.Value;
            extendProperty.GreenProperty.LineBlankTimer = (byte)numericUpDown_GLineEliminationLength.Value;
            extendProperty.BlueProperty.LineBlankTimer = (byte)numericUpDown_BLineEliminationLength.Value;

            extendProperty.RedProperty.DriverModel = (byte)numericUpDown_RPerDriverMode.Value;
            extendProperty.GreenProperty.DriverModel = (byte)numericUpDown_GPerDriverMode.Value;
            extendProperty.BlueProperty.DriverModel = (byte)numericUpDown_BPerDriverMode.Value;

            extendProperty.RedProperty.DriverModelTimer = (byte)numericUpDown_RPerDriverTimeSetting.Value;
            extendProperty.GreenProperty.DriverModelTimer = (byte)numericUpDown_GPerDriverTimeSetting.Value;
            extendProperty.BlueProperty.DriverModelTimer = (byte)numericUpDown_BPerDriverTimeSetting.Value;

            _extendProperty.RedProperty.OpenSave = Convert.ToByte(((ComboBoxDataSet)comboBox_ROpenCheckThresholdValue.SelectedItem).Data);
            _extendProperty.GreenProperty.OpenSave = Convert.ToByte(((ComboBoxDataSet)comboBox_GOpenCheckThresholdValue.SelectedItem).Data);
            _extendProperty.BlueProperty.OpenSave = Convert.ToByte(((ComboBoxDataSet)comboBox_BOpenCheckThresholdValue.SelectedItem).Data);

            extendProperty.RedProperty.LowAshplay = (byte)numericUpDown_RLowAshplay.Value;
            extendProperty.GreenProperty.LowAshplay = (byte)numericUpDown_GLowAshplay.Value;
            extendProperty.BlueProperty.LowAshplay = (byte)numericUpDown_BLowAshplay.Value;

            extendProperty.RedProperty.DynaClock = checkBox_RDynaClock.Checked;
            extendProperty.GreenProperty.DynaClock = checkBox_GDynaClock.Checked;
            extendProperty.BlueProperty.DynaClock = checkBox_BDynaClock.Checked;

            extendProperty.RedProperty.LowAshPaySetting = (byte)numericUpDown_RLowAshPaySetting.Value;
            extendProperty.GreenProperty.LowAshPaySetting = (byte)numericUpDown_GLowAshPaySetting.Value;
            extendProperty.BlueProperty.LowAshPaySetting = (byte)numericUpDown_BLowAshPaySetting.Value;

            _extendProperty.RedProperty.Delay = (byte)numericUpDown_RDelay0.Value;
            _extendProperty.GreenProperty.Delay = (byte)numericUpDown_GDelay0.Value;
            _extendProperty.BlueProperty.Delay = (byte)numericUpDown_BDelay0.Value;

            _extendProperty.RedProperty.PrintDataSetting = Convert.ToByte(((ComboBoxDataSet)comboBox_RDataOutput.SelectedItem).Data);
            _extendProperty.GreenProperty.PrintDataSetting = Convert.ToByte(((ComboBoxDataSet)comboBox_GDataOutput.SelectedItem).Data);
            _extendProperty.BlueProperty.PrintDataSetting = Convert.ToByte(((ComboBoxDataSet)comboBox_BDataOutput.SelectedItem).Data);
            #endregion

            int redGainValue;
            int greenGainValue;
            int blueGainValue;
            // Gains are read as ints from the gain control and stored in _extendProperty alongside
            // the register settings.
            uC_ChipCurrentGain1.GetCurrentGain(out redGainValue, out greenGainValue, out blueGainValue);

            _extendProperty.RedGain = redGainValue;
            _extendProperty.GreenGain = greenGainValue;
            _extendProperty.BlueGain = blueGainValue;
        }

        private void crystalButton_Advances_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven, flips the mode and lets EnabledControl move the
            // values; EnabledControl then stores the same mode again.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode);
        }

        private void EnabledControl(bool enable)
        {
            // Nothing happens without a board property and a working copy, not even the panel
            // change.
            if (_scanBdProp == null || _extendProperty == null)
                return;

            _isInitUI = true;
            string strTmp = string.Empty;
            if (enable)
            {
                // The button caption names the mode it will switch to. The built-in Chinese text
                // is used when the language table lacks the key.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strTmp))
                {
                    strTmp = "普通模式";
                }
                crystalButton_Advances.Text = strTmp;
                panel_Expert.Visible = true;
                if (_isClick)
                {
                    // Going to advanced mode, the normal controls are read into the property and
                    // then shown as register bytes, so the editors start from what the user just
                    // set.
                    GetOrdinaryFromUI(_extendProperty);
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                    // Only the switch into advanced mode resends the soft-reset state; leaving it
                    // does not.
                    SendRestSoft();
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strTmp))
                {
                    strTmp = "高级模式";
                }
                panel_Expert.Visible = false;
                crystalButton_Advances.Text = strTmp;
                if (_isClick)
                {
                    // Going back to normal mode, the editor bytes are parsed first, with the panel
                    // already hidden, and the per-channel controls are then refreshed from them.
                    GetAdvancedFromUI(_extendProperty);
                    UpdateOrdinaryUI(_extendProperty);
                    _isClick = false;
                }
            }
            // The mode is stored last, so both Load and the button leave the property's mode
            // matching the visible panel.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        private void crystalButton_setDefineValues_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; Cancel leaves both the property and the views
            // unchanged.
            string strMessageContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            var dlResult = CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessageContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (dlResult == DialogResult.OK)
            {
                // Defaults replace the register values, the board-derived fields are applied again
                // on top, and the board property is pointed at _extendProperty.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                _scanBdProp.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD465ARGBVExtendProperty);
                // The mode follows whichever panel is visible, and only that view is refreshed.
                // The hidden view keeps its old values until the next mode switch copies from the
                // visible one.
                if (panel_Expert.Visible == true)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI(_extendProperty);
                }
            }
        }

        private void CrystalBt_SendData_Click(object sender, EventArgs e)
        {
            // The confirmation box follows straight after the sends are dispatched and does not
            // read the ResultData values that SendToHW returns.
            SendExtendData();
            string strTmp;
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strTmp))
                strTmp = "发送成功！";
            CustomMessageBox.ShowCustomMessageBox(ParentForm, strTmp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// 发送五组寄存器数据到下位机
        /// </summary>
        private void SendExtendData()
        {
            if (_extendProperty != null)
            {
                // SaveDataParam runs first, so the bytes sent match the active view and the board
                // property holds the same data.
                SaveDataParam();
                // Groups go out in order one to five, each to its own offset above 0x02000000 with
                // a tag naming the group; the offsets are used as given.
                SendDataToHW(0x02000000 + 0x8D, "SendFirstGroupBytes", _extendProperty.GetFirstGroupBytes());
                SendDataToHW(0x02000000 + 0xEA, "SendSecondGroupBytes", _extendProperty.GetSecondGroupBytes());
                SendDataToHW(0x02000000 + 0x71, "SendThirdGroupBytes", _extendProperty.GetThirdGroupBytes());
                SendDataToHW(0x02000000 + 0xF5, "SendFourthGroupBytes", _extendProperty.GetFourthGroupBytes());
                SendDataToHW(0x02000000 + 0x158, "SendFifthGroupBytes", _extendProperty.GetFifthGroupBytes());
            }
        }

        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            // Progress text is taken from the language table, with the built-in Chinese text as
            // fallback.
            string sendDataInfo;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out sendDataInfo))
                sendDataInfo = "正在发送数据，请稍后...";

            // Builds a one-step command group: SendToHW is the step, the progress text its
            // description, and the post handler turns the result into a one-element array that
            // holds true only for ReplyPackageResult.Ok.
            var funcCollection = new List<Func<object[], ResultData>> { SendToHW };
            var descCollection = new List<string> { sendDataInfo };
            var funcPostHandler = new Func<ResultData, object[]>(res => new object[] { res.ReplyPackageResult == ReplyPackageResult.Ok ? true : false });
            // SendToHW reads this array by position (Addr at 2, Tag at 3, Data at 4), so this
            // order must not change.
            var funcArgs = new object[] { base.ServerProxy, base.SelectedPortName, Addr, Tag, Data };
            
            object[] allArgs = new object[] { funcCollection, descCollection, funcPostHandler, funcArgs, ParentForm,false};
            // The pieces go to the framework's async command template as a group command, with
            // ParentForm as owner.
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(allArgs, AsyncCommandType.Group);
        }

        private ResultData SendToHW(object[] args)
        {
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];
            // All three position fields use SystemAddress broadcast constants, so the command is
            // not aimed at one sender, port or scan board.
            var scanBdPos = new ScanBoardPosition
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // A false return maps to LCTCommunicationError, with the tag in front of the enum name
            // as its message; true maps to Ok with a success message naming the tag.
            bool ret = CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.Extend, scanBdPos, Addr, Tag, Data);
            if (!ret)
            {
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.LCTCommunicationError, ResultMsg = Tag + ReplyPackageResult.LCTCommunicationError.ToString() };
            }
            else
            {
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Ok, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Ok.ToString() };
            }
        }

        private void CheckBox_ResetSoft_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored and the command is sent at once. This also runs when code changes
            // Checked, as UpdateSoftResetUI does during Load.
            _extendProperty.SoftReset = checkBox_ResetSoft.Checked;
            SendRestSoft();
        }

        public void SendRestSoft()
        {
            // Sends one byte to offset 0x168: 0x55 tagged SoftReset when the box is checked, 0x00
            // tagged CancelSoftReset when not. The byte follows the check box, not
            // _extendProperty.SoftReset.
            byte[] soft = new byte[1];
            if (checkBox_ResetSoft.Checked)
            {
                soft[0] = 0x55;
                SendDataToHW(0x02000000 + 0x168, "SoftReset", soft);
            }
            else
            {
                soft[0] = 0x00;
                SendDataToHW(0x02000000 + 0x168, "CancelSoftReset", soft);
            }
        }
    }
}
