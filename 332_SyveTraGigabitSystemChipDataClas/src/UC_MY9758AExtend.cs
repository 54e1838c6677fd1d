/*
 * Editing panel for the MY9758A chip's extended registers. It works on a private copy of the chip
 * property, taken from the scan-board property when ScanBdProp is set, and offers two views of
 * that copy. The normal view has per-colour numeric boxes and combo boxes bound to named fields.
 * The advanced view has nine raw register-group editors. The Load handler fills both views. The
 * expert button moves data from the view being left into the copy before the other view is
 * refreshed. SaveDataParam pulls the active view into the copy and writes it back into the
 * scan-board property, and the Send button then pushes the register groups to hardware through
 * ServerProxy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MY9758AExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Fixed at 0 for this chip panel; nothing here reads it.
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }
        /// <summary>
        /// Working copy edited by both views; the ScanBdProp setter replaces it with a clone, so
        /// edits never touch the caller's object until SaveDataParam copies them back.
        /// </summary>
        ChipMY9758ARGBVExtendProperty _extendProperty = new ChipMY9758ARGBVExtendProperty();
        /// <summary>
        /// The getter re-attaches the working copy to the scan-board property on every read, so
        /// callers always see the current edits rather than the clone's source.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // If ChipPropey is null or a different chip type, the test fails and the previous
                // working copy is kept; only a matching property is cloned in.
                if (value.ChipPropey is ChipMY9758ARGBVExtendProperty)
                    _extendProperty = (ChipMY9758ARGBVExtendProperty)((value.ChipPropey as ChipMY9758ARGBVExtendProperty).Clone());
                // The scan-board object itself is kept by reference, so SaveDataParam and the
                // default-value button later read ScanType and SubFields from the caller's
                // instance.
                _scanBoardProperty = value;
            }
        }
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Set only by the expert button and cleared by UpDateModel; it makes UpDateModel move data
        /// between the views on a user toggle, and skips that at load time when both views were
        /// just filled from the same property.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// Each combo box gets its own BindingSource of ComboBoxDataSet items, whose Name is shown
        /// and whose Data is the byte written to the property.
        /// </summary>
        private BindingSource _crossEliminateBind = new BindingSource();
        private BindingSource _gCKDoubFrequencyBind = new BindingSource();
        private BindingSource _blackEnergySavingBind = new BindingSource();
        private BindingSource _dclkModeBind = new BindingSource();
        private BindingSource _scanningSequenceBind = new BindingSource();
        private BindingSource _watchDogBinding = new BindingSource();
        private BindingSource _strSingleAndDoubleSelectBinding = new BindingSource(); 
        /// <summary>
        /// Shared by the cross-eliminate, watchdog, GCK and black-energy-saving combos. Translate
        /// overwrites these entries in place, so they hold the translated text only after Translate
        /// has run.
        /// </summary>
        private string[] _strOpenMode = new string[] { "关闭", "开启" };
        /// <summary>
        /// Display names for the two DCLK modes, whose Data bytes are 0x00 and 0x55.
        /// </summary>
        private string[] _strdclkMode = new string[] { "一般", "快速" };
        private string[] _strscanningSequence = new string[] { "顺序1", "顺序2", "顺序3" };
        /// <summary>
        /// Index 0 and 1 match the Data bytes 0x00 and 0x01, which UpdateNormalUI relies on when it
        /// uses the stored value directly as SelectedIndex.
        /// </summary>
        private string[] _strSingleAndDoubleSelect = new string[] { "单沿", "双沿"};
        /// <summary>
        /// 初始化UI上的相关数据源
        /// </summary>
        private void InitialEnergySaving()
        {
            string str = "";
            // Clear before Add so that calling this again does not append a second pair of items.
            _crossEliminateBind.Clear();
            _crossEliminateBind.Add(new ComboBoxDataSet(_strOpenMode[0], 0x00));
            // Cross-eliminate's "on" entry carries 0x03, not 0x01; GetNormalFromUI writes 0x03 for
            // any nonzero Data, and UpdateNormalUI treats any nonzero stored value as "on".
            _crossEliminateBind.Add(new ComboBoxDataSet(_strOpenMode[1], 0x03));
            comboBox_CrossEliminate.DisplayMember = "Name";
            comboBox_CrossEliminate.ValueMember = "Data";
            comboBox_CrossEliminate.DataSource = _crossEliminateBind;
            comboBox_CrossEliminate.SelectedIndex = 0;
            _watchDogBinding.Clear();
            _watchDogBinding.Add(new ComboBoxDataSet(_strOpenMode[0], 0x00));
            // Watchdog "on" carries 0x0F. The property stores the opposite of this Data:
            // UpdateNormalUI shows index 0 for a nonzero stored value, and GetNormalFromUI writes
            // 0x0F when Data is 0x00, so a stored 0x0F survives a round trip unchanged.
            _watchDogBinding.Add(new ComboBoxDataSet(_strOpenMode[1], 0x0F));
            comboBox_WatchDog.DisplayMember = "Name";
            comboBox_WatchDog.ValueMember = "Data";
            comboBox_WatchDog.DataSource = _watchDogBinding;
            comboBox_WatchDog.SelectedIndex = 0;
            _gCKDoubFrequencyBind.Clear();
            _gCKDoubFrequencyBind.Add(new ComboBoxDataSet(_strOpenMode[0], 0x00));
            _gCKDoubFrequencyBind.Add(new ComboBoxDataSet(_strOpenMode[1], 0x01));
            comboBox__GCKDoubFrequency.DisplayMember = "Name";
            comboBox__GCKDoubFrequency.ValueMember = "Data";
            comboBox__GCKDoubFrequency.DataSource = _gCKDoubFrequencyBind;
            comboBox__GCKDoubFrequency.SelectedIndex = 0;
            _blackEnergySavingBind.Clear();
            _blackEnergySavingBind.Add(new ComboBoxDataSet(_strOpenMode[0], 0x00));
            _blackEnergySavingBind.Add(new ComboBoxDataSet(_strOpenMode[1], 0x01));
            comboBox_BlackEnergySaving.DisplayMember = "Name";
            comboBox_BlackEnergySaving.ValueMember = "Data";
            comboBox_BlackEnergySaving.DataSource = _blackEnergySavingBind;
            comboBox_BlackEnergySaving.SelectedIndex = 0;

            _dclkModeBind.Clear();
            str = _strdclkMode[0];
            ComboBoxDataSet dataSet1 = new ComboBoxDataSet(str, 0x00);
            _dclkModeBind.Add(dataSet1);
            str = _strdclkMode[1];
            // Fast DCLK mode is the byte 0x55; UpdateNormalUI maps exactly 0x55 to index 1 and any
            // other value to index 0.
            ComboBoxDataSet dataSet2 = new ComboBoxDataSet(str, 0x55);
            _dclkModeBind.Add(dataSet2);
            comboBox_DCLKMode.DisplayMember = "Name";
            comboBox_DCLKMode.ValueMember = "Data";
            comboBox_DCLKMode.DataSource = _dclkModeBind;
            // Index 1 (0x55) is the preselection only until UpdateNormalUI applies the property's
            // own DCLKMode.
            comboBox_DCLKMode.SelectedIndex = 1;

            _strSingleAndDoubleSelectBinding.Clear();
            _strSingleAndDoubleSelectBinding.Add(new ComboBoxDataSet(_strSingleAndDoubleSelect[0], 0x00));
            _strSingleAndDoubleSelectBinding.Add(new ComboBoxDataSet(_strSingleAndDoubleSelect[1], 0x01));
            comboBox_SingleAndDoubleSelect.DisplayMember = "Name";
            comboBox_SingleAndDoubleSelect.ValueMember = "Data";
            comboBox_SingleAndDoubleSelect.DataSource = _strSingleAndDoubleSelectBinding;
            // Double-edge is preselected here; UpdateNormalUI overrides it with the stored
            // SingleAndDoubleSelect.
            comboBox_SingleAndDoubleSelect.SelectedIndex = 1;

            // The checkbox starts cleared; UpdateNormalUI later sets it from EditScanningSequence,
            // which decides which groups SendExtendData writes to two of the addresses.
            checkBox_EditScanningSequence.Checked = false;
        }

        public UC_MY9758AExtend()
        {
            InitializeComponent();
            // ChipType is assigned after InitializeComponent, so designer-created children never
            // see a chip type during construction.
            ChipType = ChipType.MY9758A;
        }

        private void UC_MY9758AExtend_Load(object sender, EventArgs e)
        {
            // Order matters: the language table must be loaded before Translate rewrites the
            // option strings, and Translate must run before InitialEnergySaving builds combo items
            // from them, or the combos would show untranslated text.
            UpdateLanguage();
            Translate();
            InitialEnergySaving();
            // Both views are filled from the same working copy before the mode is applied, so
            // switching modes later starts from consistent data.
            InitCurrentGain(_extendProperty);
            UpdateNormalUI(_extendProperty);
            UpdateAdvancedUI(_extendProperty);
            //调整面板位置
            UpDateModel(_extendProperty.IsAdvancedMode);
            SetPanelLocal(_extendProperty.IsAdvancedMode);
            // The designer width is 1304 with the expert panel parked at x=660. Narrowing to 654
            // leaves only the normal area visible until SetPanelLocal moves the expert panel to
            // x=0.
            this.Size = new System.Drawing.Size(654, this.Size.Height);
        }

        /// <summary>
        /// Pushes the current language to the nine register editors and renames them from
        /// StrRegList, which must hold at least nine entries because indexes 0 to 8 are read.
        /// </summary>
        private void Translate()
        {
            uC_ChipExtendRegFirst.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFifth.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSixth.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSeventh.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegEighth.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegNinth.UpdateLanguage(LanguageFileName, ProxyLangName);

            // The group titles set in the designer are replaced here, so the designer's RegName
            // values only show when Translate is not called.
            uC_ChipExtendRegFirst.RegName = StrRegList[0];
            uC_ChipExtendRegSecond.RegName = StrRegList[1];
            uC_ChipExtendRegThird.RegName = StrRegList[2];
            uC_ChipExtendRegFourth.RegName = StrRegList[3];
            uC_ChipExtendRegFifth.RegName = StrRegList[4];
            uC_ChipExtendRegSixth.RegName = StrRegList[5];
            uC_ChipExtendRegSeventh.RegName = StrRegList[6];
            uC_ChipExtendRegEighth.RegName = StrRegList[7];
            uC_ChipExtendRegNinth.RegName = StrRegList[8];

            //单双沿选择
            _strSingleAndDoubleSelect[0] = GetLangControlText(LanguageTable, "SingleSelect", _strSingleAndDoubleSelect[0]);
            // GetLangControlText receives the current entry as its third argument, so the built-in
            // Chinese text is passed along for each key.
            _strSingleAndDoubleSelect[1] = GetLangControlText(LanguageTable, "DoubleSelect", _strSingleAndDoubleSelect[1]);

            //切换开关
            _strOpenMode[0] = GetLangControlText(LanguageTable, "Close", _strOpenMode[0]);
            _strOpenMode[1] = GetLangControlText(LanguageTable, "Open", _strOpenMode[1]);
            // These keys are Pattern and Fast; only the DCLK combo uses these two strings.
            _strdclkMode[0] = GetLangControlText(LanguageTable, "Pattern", _strdclkMode[0]);
            _strdclkMode[1] = GetLangControlText(LanguageTable, "Fast", _strdclkMode[1]);
        }

        /// <summary>
        /// 更新电流增益UI
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipMY9758ARGBVExtendProperty extendProperty)
        {
            // Returns silently if any colour block is missing, leaving the gain control at its
            // designer state.
            if (extendProperty == null || extendProperty.RedExtendProperty == null
                || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
                return;

            // The guard tests the parameter, but the values come from the _extendProperty field;
            // the Load handler passes that same field, so both refer to one object.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新界面数据
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateNormalUI(ChipMY9758ARGBVExtendProperty extendProperty)
        {
            // A null property or a missing colour block leaves every control unchanged instead of
            // partly filled.
            if (extendProperty == null || extendProperty.RedExtendProperty == null
                || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
                return;
            // Rows are laid out as red, green and blue columns; each NumericUpDown's Maximum, set
            // in the designer, bounds what the user can enter for that field (for example 1 for
            // CurrentSetting_1, 3 for CurrentSetting_2 and _3, 255 for TimeSharing).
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
            SetNumericUpDownControlValue(numericUpDown_RCompensationMode, extendProperty.RedExtendProperty.CompensationMode);
            SetNumericUpDownControlValue(numericUpDown_GCompensationMode, extendProperty.GreenExtendProperty.CompensationMode);
            SetNumericUpDownControlValue(numericUpDown_BCompensationMode, extendProperty.BlueExtendProperty.CompensationMode);
            SetNumericUpDownControlValue(numericUpDown_RCompensationCapacity, extendProperty.RedExtendProperty.CompensationCapacity);
            SetNumericUpDownControlValue(numericUpDown_GCompensationCapacity, extendProperty.GreenExtendProperty.CompensationCapacity);
            SetNumericUpDownControlValue(numericUpDown_BCompensationCapacity, extendProperty.BlueExtendProperty.CompensationCapacity);
            // Coarse and fine segment counts live on the chip property itself, one per colour, not
            // inside the colour blocks.
            SetNumericUpDownControlValue(numericUpDown_RCompensationCoarseNum, extendProperty.RCompensationCoarseNum);
            SetNumericUpDownControlValue(numericUpDown_GCompensationCoarseNum, extendProperty.GCompensationCoarseNum);
            SetNumericUpDownControlValue(numericUpDown_BCompensationCoarseNum, extendProperty.BCompensationCoarseNum);
            SetNumericUpDownControlValue(numericUpDown_RCompensationSmallNum, extendProperty.RCompensationSmallNum);
            SetNumericUpDownControlValue(numericUpDown_GCompensationSmallNum, extendProperty.GCompensationSmallNum);
            SetNumericUpDownControlValue(numericUpDown_BCompensationSmallNum, extendProperty.BCompensationSmallNum);
            // Combos map the stored byte to an index: zero selects "off" (index 0) and any other
            // value selects "on", so a stored 0x02 also shows as on.
            comboBox_CrossEliminate.SelectedIndex = extendProperty.RedExtendProperty.CrossEliminate == 0x00 ? 0 : 1;
            comboBox_BlackEnergySaving.SelectedIndex = extendProperty.RedExtendProperty.BlackEnergySaving == 0x00 ? 0 : 1;
            comboBox__GCKDoubFrequency.SelectedIndex = extendProperty.RedExtendProperty.GCKDoubFrequency == 0x00 ? 0 : 1;
            // Inverted on purpose to match GetNormalFromUI: a stored nonzero watchdog selects
            // index 0, and a stored 0 selects index 1.
            comboBox_WatchDog.SelectedIndex = extendProperty.WatchDog != 0x00 ? 0 : 1;
            // These single controls display the red block's value only; GetNormalFromUI writes
            // some of them to all three colours and others to red alone.
            SetNumericUpDownControlValue(numericUpDown_DynamicEnergySaving, extendProperty.RedExtendProperty.DynamicEnergySaving);
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformity, extendProperty.RedExtendProperty.LowAshUniformity);
            SetNumericUpDownControlValue(numericUpDown_GrayScaleUpgrade, extendProperty.RedExtendProperty.GrayScaleUpgrade);
            SetNumericUpDownControlValue(numericUpDown_VanishingShadowTime, extendProperty.RedExtendProperty.VanishingShadowTime);
            SetNumericUpDownControlValue(numericUpDown_UpVanishingShadow, extendProperty.RedExtendProperty.UpVanishingShadow);
            SetNumericUpDownControlValue(numericUpDown_CompensateTime, extendProperty.RedExtendProperty.CompensateTime);
            SetNumericUpDownControlValue(numericUpDown_RCompensationCapacity, extendProperty.RedExtendProperty.CompensationCapacity);
            SetNumericUpDownControlValue(numericUpDown_GCompensationCapacity, extendProperty.GreenExtendProperty.CompensationCapacity);
            SetNumericUpDownControlValue(numericUpDown_BCompensationCapacity, extendProperty.BlueExtendProperty.CompensationCapacity);
            // Only the exact value 0x55 counts as fast mode.
            comboBox_DCLKMode.SelectedIndex =(_extendProperty.DCLKMode == 0x55) ? 1 : 0;
            // The stored byte is used directly as the index, so it must be 0 or 1; any other value
            // is outside the two-item list, and ComboBox.SelectedIndex throws for an out-of-range
            // index.
            comboBox_SingleAndDoubleSelect.SelectedIndex = _extendProperty.SingleAndDoubleSelect;
            SetNumericUpDownControlValue(numericUpDown_ScanningSequence, extendProperty.ScanningSequence);
            SetNumericUpDownControlValue(numericUpDown_ScanningMode, extendProperty.ScanningMode);
            // Gain is pushed again here, so the normal view also refreshes the gain control after
            // a default reset or mode switch, not only at load.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
            checkBox_EditScanningSequence.Checked = extendProperty.EditScanningSequence;
        }

        private void UpdateAdvancedUI(ChipMY9758ARGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedExtendProperty == null
               || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
                return;
            // Group index n, from 0 to 8, is shown by the nth register editor; GetAdvancedFromUI
            // reads them back using the same index-to-editor mapping.
            byte[] firstGrupData = extendProperty.GetOneGroupBytes(0);
            byte[] secondGrupData = extendProperty.GetOneGroupBytes(1);
            byte[] thirdGrupData = extendProperty.GetOneGroupBytes(2);
            byte[] fourthGrupData = extendProperty.GetOneGroupBytes(3);
            byte[] fifthGrupData = extendProperty.GetOneGroupBytes(4);
            byte[] sixthGrupData = extendProperty.GetOneGroupBytes(5);
            byte[] seventhGrupData = extendProperty.GetOneGroupBytes(6);
            byte[] eigthGrupData = extendProperty.GetOneGroupBytes(7);
            byte[] ninthGrupData = extendProperty.GetOneGroupBytes(8);
            // Each editor receives the raw byte array produced by GetOneGroupBytes for its group.
            uC_ChipExtendRegFirst.UpdataRegValue(firstGrupData);
            uC_ChipExtendRegSecond.UpdataRegValue(secondGrupData);
            uC_ChipExtendRegThird.UpdataRegValue(thirdGrupData);
            uC_ChipExtendRegFourth.UpdataRegValue(fourthGrupData);
            uC_ChipExtendRegFifth.UpdataRegValue(fifthGrupData);
            uC_ChipExtendRegSixth.UpdataRegValue(sixthGrupData);
            uC_ChipExtendRegSeventh.UpdataRegValue(seventhGrupData);
            uC_ChipExtendRegEighth.UpdataRegValue(eigthGrupData);
            uC_ChipExtendRegNinth.UpdataRegValue(ninthGrupData);
        }

        /// <summary>
        /// 更新显示模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Bails out before touching any controls, so if either property is null the button
            // text and panel visibility stay as they were.
            if (_scanBoardProperty == null || _extendProperty == null)
                return;
            string strModel = string.Empty;
            if (enable == true)
            {
                //高级模式
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strModel))
                    strModel = "普通模式";
                crystalButton_expert.Text = strModel;
                panel_expert.Visible = true;
                // Entering advanced view after a click: the normal fields are saved into the
                // property first, then the register editors are rebuilt from it, so edits made in
                // the normal view appear in the raw groups.
                if (_isClick)
                {
                    SetPanelLocal(true);
                    GetNormalFromUI(_extendProperty);
                    UpdateAdvancedUI(_extendProperty);

                    _isClick = false;
                }
            }
            else
            {
                // Falls back to the built-in label when the language table lacks the AdvancedMode
                // key.
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strModel))
                    strModel = "高级模式";
                panel_expert.Visible = false;
                crystalButton_expert.Text = strModel;
                // Leaving advanced view after a click: the raw register bytes are parsed back into
                // the property before the normal view is refilled from it.
                if (_isClick)
                {
                    SetPanelLocal(false);
                    GetAdvancedFromUI(ref _extendProperty);
                    _isClick = false;
                }
                // Runs whether or not the button was clicked, so the normal view always reflects
                // the property when advanced mode is off.
                UpdateNormalUI(_extendProperty);
            }
            // Written last, so the flag matches the view being shown; the click handler has
            // already toggled it, and this assignment keeps the same value.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 将高级模式界面的数据赋值给拓展类
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetAdvancedFromUI(ref ChipMY9758ARGBVExtendProperty extendProperty)
        {
            // With a missing colour block nothing is read, and the property keeps its previous
            // register values.
            if (extendProperty == null || extendProperty.RedExtendProperty == null
              || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
                return;
            // Reads all nine editors before parsing any of them, so the group arrays come from one
            // snapshot of the screen.
            byte[] firstGrupData = uC_ChipExtendRegFirst.GetRegValue();
            byte[] secondGrupData = uC_ChipExtendRegSecond.GetRegValue();
            byte[] thirdGrupData = uC_ChipExtendRegThird.GetRegValue();
            byte[] fourthGrupData = uC_ChipExtendRegFourth.GetRegValue();
            byte[] fifthGrupData = uC_ChipExtendRegFifth.GetRegValue();
            byte[] sixthGrupData = uC_ChipExtendRegSixth.GetRegValue();
            byte[] seventhGrupData = uC_ChipExtendRegSeventh.GetRegValue();
            byte[] eigthGrupData = uC_ChipExtendRegEighth.GetRegValue();
            byte[] ninthGrupData = uC_ChipExtendRegNinth.GetRegValue();
            extendProperty.FromOneGroupBytes(firstGrupData,0);
            // Group 1 goes through FromSecondGroupBytes, while the other eight groups use
            // FromOneGroupBytes with their index.
            extendProperty.FromSecondGroupBytes(secondGrupData, 1);
            extendProperty.FromOneGroupBytes(thirdGrupData,2);
            extendProperty.FromOneGroupBytes(fourthGrupData,3);
            extendProperty.FromOneGroupBytes(fifthGrupData,4);
            extendProperty.FromOneGroupBytes(sixthGrupData,5);
            extendProperty.FromOneGroupBytes(seventhGrupData,6);
            extendProperty.FromOneGroupBytes(eigthGrupData,7);
            extendProperty.FromOneGroupBytes(ninthGrupData, 8);

        }

        /// <summary>
        /// 将正常模式界面的数据赋值给拓展类
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetNormalFromUI(ChipMY9758ARGBVExtendProperty extendProperty)
        {
            // The same null guard appears twice; the first one already decides the outcome.
            if (extendProperty == null || extendProperty.RedExtendProperty == null
               || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
                return;
            if (extendProperty == null || extendProperty.RedExtendProperty == null
              || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
                return;
            // decimal-to-byte casts stay in range here because every NumericUpDown has a Maximum
            // of 255 or less and, with no Minimum set in the designer, keeps the default Minimum
            // of 0.
            extendProperty.RedExtendProperty.CurrentSetting_1 = (byte)numericUpDown_CurrentSetR1.Value;
            extendProperty.GreenExtendProperty.CurrentSetting_1 = (byte)numericUpDown_CurrentSetG1.Value;
            extendProperty.BlueExtendProperty.CurrentSetting_1 = (byte)numericUpDown_CurrentSetB1.Value;
            extendProperty.RedExtendProperty.CurrentSetting_2 = (byte)numericUpDown_CurrentSetR2.Value;
            extendProperty.GreenExtendProperty.CurrentSetting_2 = (byte)numericUpDown_CurrentSetG2.Value;
            extendProperty.BlueExtendProperty.CurrentSetting_2 = (byte)numericUpDown_CurrentSetB2.Value;
            extendProperty.RedExtendProperty.CurrentSetting_3 = (byte)numericUpDown_CurrentSetR3.Value;
            extendProperty.GreenExtendProperty.CurrentSetting_3 = (byte)numericUpDown_CurrentSetG3.Value;
            extendProperty.BlueExtendProperty.CurrentSetting_3 = (byte)numericUpDown_CurrentSetB3.Value;
            extendProperty.RedExtendProperty.ConductionMode = (byte)numericUpDown_RConductionMode.Value;
            extendProperty.GreenExtendProperty.ConductionMode = (byte)numericUpDown_GConductionMode.Value;
            extendProperty.BlueExtendProperty.ConductionMode = (byte)numericUpDown_BConductionMode.Value;
            extendProperty.RedExtendProperty.TimeSharing = (byte)numericUpDown_RTimeSharing.Value;
            extendProperty.GreenExtendProperty.TimeSharing = (byte)numericUpDown_GTimeSharing.Value;
            extendProperty.BlueExtendProperty.TimeSharing = (byte)numericUpDown_BTimeSharing.Value;
            extendProperty.RedExtendProperty.DownVanishingShadow = (byte)numericUpDown_RDownVanishingShadow.Value;
            extendProperty.GreenExtendProperty.DownVanishingShadow = (byte)numericUpDown_GDownVanishingShadow.Value;
            extendProperty.BlueExtendProperty.DownVanishingShadow = (byte)numericUpDown_BDownVanishingShadow.Value;
            extendProperty.RedExtendProperty.SquareGhost = (byte)numericUpDown_RSquareGhost.Value;
            extendProperty.GreenExtendProperty.SquareGhost = (byte)numericUpDown_GSquareGhost.Value;
            extendProperty.BlueExtendProperty.SquareGhost = (byte)numericUpDown_BSquareGhost.Value;
            extendProperty.RedExtendProperty.FirstCompensate = (byte)numericUpDown_RFirstCompensate.Value;
            extendProperty.GreenExtendProperty.FirstCompensate = (byte)numericUpDown_GFirstCompensate.Value;
            extendProperty.BlueExtendProperty.FirstCompensate = (byte)numericUpDown_BFirstCompensate.Value;
            extendProperty.RedExtendProperty.Compensation_crude = (byte)numericUpDown_RCompensation_crude.Value;
            extendProperty.GreenExtendProperty.Compensation_crude = (byte)numericUpDown_GCompensation_crude.Value;
            extendProperty.BlueExtendProperty.Compensation_crude = (byte)numericUpDown_BCompensation_crude.Value;
            extendProperty.RedExtendProperty.Compensation_fine = (byte)numericUpDown_RCompensation_fine.Value;
            extendProperty.GreenExtendProperty.Compensation_fine = (byte)numericUpDown_GCompensation_fine.Value;
            extendProperty.BlueExtendProperty.Compensation_fine = (byte)numericUpDown_BCompensation_fine.Value;
            extendProperty.RedExtendProperty.CouplingOptimization = (byte)numericUpDown_RCouplingOptimization.Value;
            extendProperty.GreenExtendProperty.CouplingOptimization = (byte)numericUpDown_GCouplingOptimization.Value;
            extendProperty.BlueExtendProperty.CouplingOptimization = (byte)numericUpDown_BCouplingOptimization.Value;
            extendProperty.RedExtendProperty.CouplingStrengthen = (byte)numericUpDown_RCouplingStrengthen.Value;
            extendProperty.GreenExtendProperty.CouplingStrengthen = (byte)numericUpDown_GCouplingStrengthen.Value;
            extendProperty.BlueExtendProperty.CouplingStrengthen = (byte)numericUpDown_BCouplingStrengthen.Value;
            extendProperty.RedExtendProperty.FineTuning_1 = (byte)numericUpDown_RFineTuning_1.Value;
            extendProperty.GreenExtendProperty.FineTuning_1 = (byte)numericUpDown_GFineTuning_1.Value;
            extendProperty.BlueExtendProperty.FineTuning_1 = (byte)numericUpDown_BFineTuning_1.Value;
            extendProperty.RedExtendProperty.FineTuning_2 = (byte)numericUpDown_RFineTuning_2.Value;
            extendProperty.GreenExtendProperty.FineTuning_2 = (byte)numericUpDown_GFineTuning_2.Value;
            extendProperty.BlueExtendProperty.FineTuning_2 = (byte)numericUpDown_BFineTuning_2.Value;
            extendProperty.RedExtendProperty.FineTuning_3 = (byte)numericUpDown_RFineTuning_3.Value;
            extendProperty.GreenExtendProperty.FineTuning_3 = (byte)numericUpDown_GFineTuning_3.Value;
            extendProperty.BlueExtendProperty.FineTuning_3 = (byte)numericUpDown_BFineTuning_3.Value;
            extendProperty.RedExtendProperty.DetectionPosition = (byte)numericUpDown_RDetectionPosition.Value;
            extendProperty.GreenExtendProperty.DetectionPosition = (byte)numericUpDown_GDetectionPosition.Value;
            extendProperty.BlueExtendProperty.DetectionPosition = (byte)numericUpDown_BDetectionPosition.Value;
            extendProperty.RedExtendProperty.CompensationMode = (byte)numericUpDown_RCompensationMode.Value;
            extendProperty.GreenExtendProperty.CompensationMode = (byte)numericUpDown_GCompensationMode.Value;
            extendProperty.BlueExtendProperty.CompensationMode = (byte)numericUpDown_BCompensationMode.Value;
            extendProperty.RedExtendProperty.CompensationCapacity = (byte)numericUpDown_RCompensationCapacity.Value;
            extendProperty.GreenExtendProperty.CompensationCapacity = (byte)numericUpDown_GCompensationCapacity.Value;
            extendProperty.BlueExtendProperty.CompensationCapacity = (byte)numericUpDown_BCompensationCapacity.Value;
            // Segment counts are written to the chip property, matching where UpdateNormalUI reads
            // them.
            extendProperty.RCompensationCoarseNum = (byte)numericUpDown_RCompensationCoarseNum.Value;
            extendProperty.GCompensationCoarseNum = (byte)numericUpDown_GCompensationCoarseNum.Value;
            extendProperty.BCompensationCoarseNum = (byte)numericUpDown_BCompensationCoarseNum.Value;
            extendProperty.RCompensationSmallNum = (byte)numericUpDown_RCompensationSmallNum.Value;
            extendProperty.GCompensationSmallNum = (byte)numericUpDown_GCompensationSmallNum.Value;
            extendProperty.BCompensationSmallNum = (byte)numericUpDown_BCompensationSmallNum.Value;
            // Any nonzero Data becomes 0x03 and zero stays 0x00; only the red block stores
            // cross-eliminate.
            extendProperty.RedExtendProperty.CrossEliminate = (byte)(Convert.ToByte(((ComboBoxDataSet)comboBox_CrossEliminate.SelectedItem).Data) == 0x00 ? 0x00 : 0x03);
            // Stores the inverse of the selection: "off" (Data 0x00) writes 0x0F and "on" writes
            // 0x00, mirroring the inverted index mapping in UpdateNormalUI.
            extendProperty.WatchDog = (byte)(Convert.ToByte(((ComboBoxDataSet)comboBox_WatchDog.SelectedItem).Data) == 0x00 ? 0x0F : 0x00);
            // GCK frequency doubling is stored only in the red block, as 0x00 or 0x01.
            extendProperty.RedExtendProperty.GCKDoubFrequency = Convert.ToByte(((ComboBoxDataSet)comboBox__GCKDoubFrequency.SelectedItem).Data);
            // The single black-energy-saving combo sets all three colour blocks to the same byte.
            extendProperty.RedExtendProperty.BlackEnergySaving = Convert.ToByte(((ComboBoxDataSet)comboBox_BlackEnergySaving.SelectedItem).Data);
            extendProperty.GreenExtendProperty.BlackEnergySaving = Convert.ToByte(((ComboBoxDataSet)comboBox_BlackEnergySaving.SelectedItem).Data);
            extendProperty.BlueExtendProperty.BlackEnergySaving = Convert.ToByte(((ComboBoxDataSet)comboBox_BlackEnergySaving.SelectedItem).Data);

            // One dynamic-energy-saving box drives all three colours; the following single-value
            // settings go to the red block only.
            extendProperty.RedExtendProperty.DynamicEnergySaving = (byte)numericUpDown_DynamicEnergySaving.Value; 
            extendProperty.GreenExtendProperty.DynamicEnergySaving = (byte)numericUpDown_DynamicEnergySaving.Value;
            extendProperty.BlueExtendProperty.DynamicEnergySaving = (byte)numericUpDown_DynamicEnergySaving.Value;

            extendProperty.RedExtendProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;

            extendProperty.RedExtendProperty.GrayScaleUpgrade = (byte)numericUpDown_GrayScaleUpgrade.Value;

            extendProperty.RedExtendProperty.VanishingShadowTime = (byte)numericUpDown_VanishingShadowTime.Value;

            extendProperty.RedExtendProperty.UpVanishingShadow = (byte)numericUpDown_UpVanishingShadow.Value;

            extendProperty.RedExtendProperty.CompensateTime = (byte)numericUpDown_CompensateTime.Value;

            // Compensation mode and capacity were already written above; writing them again here
            // gives the same result.
            extendProperty.RedExtendProperty.CompensationMode = (byte)numericUpDown_RCompensationMode.Value;
            extendProperty.GreenExtendProperty.CompensationMode = (byte)numericUpDown_GCompensationMode.Value;
            extendProperty.BlueExtendProperty.CompensationMode = (byte)numericUpDown_BCompensationMode.Value;

            extendProperty.RedExtendProperty.CompensationCapacity = (byte)numericUpDown_RCompensationCapacity.Value;
            extendProperty.GreenExtendProperty.CompensationCapacity = (byte)numericUpDown_GCompensationCapacity.Value;
            extendProperty.BlueExtendProperty.CompensationCapacity = (byte)numericUpDown_BCompensationCapacity.Value;

            // These two go to the field rather than the parameter; every caller passes
            // _extendProperty, so the effect is the same.
            _extendProperty.DCLKMode = Convert.ToByte(((ComboBoxDataSet)comboBox_DCLKMode.SelectedItem).Data);

            _extendProperty.SingleAndDoubleSelect = Convert.ToByte(((ComboBoxDataSet)comboBox_SingleAndDoubleSelect.SelectedItem).Data);

            extendProperty.ScanningSequence = (byte)numericUpDown_ScanningSequence.Value;
            extendProperty.ScanningMode = (byte)numericUpDown_ScanningMode.Value;
            // Gains are read back from the gain control through out parameters and stored as ints
            // on the property.
            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            extendProperty.RedGain = redGain;
            extendProperty.GreenGain = greenGain;
            extendProperty.BlueGain = blueGain;
            // Whether the sequence groups are used instead of groups one and two for two of the
            // addresses in SendExtendData.
            extendProperty.EditScanningSequence = checkBox_EditScanningSequence.Checked;
        }

        public override void SaveDataParam()
        {
            // Only the view that is active is read; data typed into the hidden view is not saved.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(ref _extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }

            // SubFields are recomputed from the current MutiRate before the copy-out, so the
            // scan-board property and the chip settings agree.
            _scanBoardProperty.SubFields = _extendProperty.GetSubFields(_extendProperty.MutiRate);
            // CopyTo writes into the existing ChipPropey object; the cast on the ScanCount line
            // then needs ChipPropey to be a ChipMY9758ARGBVExtendProperty, since an 'as' cast to
            // another type gives null.
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey);
            // ScanCount takes the scan count and stores it less one, so a ScanType of 16 stores
            // 15. It is set after CopyTo, so the copy in ChipPropey is assigned separately on the
            // next line.
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            (_scanBoardProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).ScanCount = _extendProperty.ScanCount;
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // The flag must be raised before the toggle so that UpDateModel transfers data between
            // the two views.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !(_extendProperty.IsAdvancedMode);
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // After the register defaults are applied, ScanCount and MutiRate are taken from the
            // current scan board, so a reset does not lose the module's scan type or sub-field
            // setting.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.MutiRate = _extendProperty.GetMutiRate(_scanBoardProperty.SubFields);

            //更新界面
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateNormalUI(_extendProperty);
            }
        }

        /// <summary>
        /// 发送扩展参数
        /// </summary>
        private void SendExtendData()
        {
            // Saving first makes the bytes sent match what is on screen and updates the caller's
            // scan-board property at the same time.
            SaveDataParam();
            CustomTransform.Delay(100, 5);
            // The special group acts as the gate: if it is null, none of the six writes below is
            // issued.
            byte[] sendValues = _extendProperty.GetSpecialGroupBytes();
            if (sendValues != null)
            {
                // Group one and group two go to their own fixed addresses every time.
                SendRegDataToHW(0x0200008D, _extendProperty.GetFirstGroupBytes(), "");
                SendRegDataToHW(0x020000EA, _extendProperty.GetSecondGroupBytes(), "");
                // With sequence editing on, the seventh and eighth groups are written to these two
                // addresses. Otherwise groups one and two are written there again, so for example
                // with the checkbox clear address 0x02000071 gets the same bytes as 0x0200008D.
                if (_extendProperty.EditScanningSequence)
                {
                    SendRegDataToHW(0x02000071, _extendProperty.GetSeventhGroupBytes(), "");
                    SendRegDataToHW(0x020000F5, _extendProperty.GetEigthGroupBytes(), "");
                }
                else
                {
                    SendRegDataToHW(0x02000071, _extendProperty.GetFirstGroupBytes(), "");
                    SendRegDataToHW(0x020000F5, _extendProperty.GetSecondGroupBytes(), "");
                }
                // A one-byte write carrying element 2 of the VRed block's register array.
                SendRegDataToHW(0x020000F2, new byte[] { (byte)(_extendProperty.VRedExtendProperty.RegisterArray[2])}, "");
                // Only this last request carries the tag that triggers the success message, so one
                // success box appears per send when it completes well.
                SendRegDataToHW(0x1B000000, sendValues, "WriteRegistorData");
            }
        }
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into two 16-bit ids; for 0x0200008D, the high part is
            // 0x0200 and the low part is 0x008D.
            ushort dataIDHigh = (ushort)(dataAddr >> 16);
            ushort dataIDLow = (ushort)dataAddr;
            // data.Length is read here, so every caller must pass a non-null array; each request
            // uses CompleteRequestSendExtendData as its completion handler.
            PackageRequestWriteData pkRequest = new PackageRequestWriteData(SelectedPortName,
                0xFE, 0xFF,
                0x01, 0xFF,
                0xFFFF,
                dataIDHigh, dataIDLow, 0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag,
                false, data, data.Length, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            // The request is handed to ServerProxy and the method returns; the result arrives
            // later through the completion handler.
            ServerProxy.SendRequestWriteData(pkRequest);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive on another thread; then the handler re-invokes itself on the
            // UI thread, because it shows message boxes owned by the parent form.
            if (!InvokeRequired)
            {
                string strMsg = string.Empty;
                // Success needs all three checks: ack code 0, port result SUCCESS and package
                // result ok.
                if (e.Request.AckCode == 0x00 && e.Request.CommResult == Nova.IO.Port.CommResults.SUCCESS &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    // Successful intermediate writes show nothing; only the tagged register-data
                    // request reports success.
                    if (e.Request.Tag == "WriteRegistorData")
                    {
                        if (!(CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strMsg)))
                            strMsg = "发送成功！";

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Success);
                    }
                }
                else
                {
                    // Any failed request shows an error box, including untagged ones, so several
                    // failures in one send produce several boxes.
                    if (!(CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMsg)))
                        strMsg = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Invoke is synchronous, so the worker thread waits until the UI-thread pass has
                // shown and closed any message box.
                var evt = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(evt, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 设置面板位置
        /// </summary>
        private void SetPanelLocal(bool isAdvancedMode)
        {
            // In advanced mode the expert panel is moved over the normal area at x=0 and the
            // normal panel is hidden; visibility of the expert panel itself is set by UpDateModel.
            if (isAdvancedMode)
            {
                panel_expert.Location = new System.Drawing.Point(0, 6);
                panel_Normal.Visible = false;
            }
            else
            {
                // x=660 places the expert panel beyond the 654-pixel width set at load, so it sits
                // off-screen while the normal panel is shown.
                panel_expert.Location = new System.Drawing.Point(660, 6);
                panel_Normal.Visible = true;
            }
        }
    }
}
