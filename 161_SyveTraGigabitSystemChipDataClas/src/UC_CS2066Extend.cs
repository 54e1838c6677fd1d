/*
 * Windows Forms control that edits the CS2066 chip's extended register settings for one scan
 * board, in two views: an ordinary panel with one control per setting for each of red, green and
 * blue, and an advanced panel of seven raw register-group editors. Setting ScanBdProp clones the
 * board's chip property into a working copy, and both views read from and write to that copy. Load
 * fills the drop-down lists, pushes the copy into both views and shows the view for the stored
 * mode. The mode button moves values between the views through the copy, SaveDataParam writes the
 * copy back into the board property, and Send packs seven 8-byte groups into one broadcast write
 * whose completion callback reports success or failure. ScanBdProp must be set before Load runs,
 * because Load and the mode logic dereference the working copy.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Generic;
using static Nova.Resource.Language.MultiLanguageUtils;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2066芯片扩展参数界面
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_CS2066Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Set only by the mode button, so that EnabledControl carries values across from the view
        /// being left; on Load it stays false, since both views were just filled from the same
        /// property. EnabledControl clears it after the copy.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True only while EnabledControl runs, so that crystalBt_expert_TextChanged leaves alone
        /// the button text that EnabledControl sets itself.
        /// </summary>
        private bool _isInitUI = false;

        /// <summary>
        /// Working copy edited by this control. It is reached only through the clone made in the
        /// ScanBdProp setter, so the board's own chip property stays unchanged until SaveDataParam
        /// copies this back.
        /// </summary>
        private ChipCS2066RGBVExtendProperty _extendProperty;
        /// <summary>
        /// Board whose chip property is edited; its scan type, sub-field count, gray depth and PLL
        /// values are re-applied to the working copy before every save, refresh and reset.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Assigning a board replaces the working copy with a fresh clone, so any unsaved edits in
        /// the copy are dropped.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            { 
                return _scanBdProp;
            }
            set
            {
                _scanBdProp = value;
                // The double cast requires ChipPropey to be a ChipCS2066RGBVExtendProperty; any
                // other type throws InvalidCastException, and a null value throws before the
                // clone. Cloning keeps edits away from the board until SaveDataParam.
                _extendProperty = (ChipCS2066RGBVExtendProperty)((ChipCS2066RGBVExtendProperty)_scanBdProp.ChipPropey).Clone();
                // Board-level settings are stamped onto the copy here, as byte values, so that
                // register bytes built from it match the current module.
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            }
        }

        /// <summary>
        /// Builds the designer layout and tags the control as a CS2066 editor. The class is
        /// exported through MEF as a UC_ChipExtendBase.
        /// </summary>
        public UC_CS2066Extend()
        {
            InitializeComponent();

            // ChipType is set after InitializeComponent, so the value holds once the designer code
            // has run.
            this.ChipType = ChipType.CS2066;
        }

        /// <summary>
        /// Runs once when the control is first shown. The order matters: the lists must exist
        /// before UpdateOrdinaryUI selects items in them.
        /// </summary>
        private void UC_CS2066Extend_Load(object sender, EventArgs e)
        {
            // Fills every drop-down list; without this, the combo selections and the
            // ComboBoxDataSet casts in GetOrdinaryFromUI would have no items to work on.
            InitialComboxItems();
            // Both views are filled from the same copy, so switching mode later shows the same
            // values without a conversion.
            UpdateAdvancedUI(_extendProperty);
            UpdateOrdinaryUI(_extendProperty);    // 更新UI
            // Hands the gain step table to the gain control before the three gains are applied.
            InitCurrentGain();
            
            // Shows the view for the stored mode. _isClick is false here, so no values are copied
            // between the views.
            EnabledControl(_extendProperty.IsAdvancedMode, true);
            // The designer places the advanced panel to the right of the ordinary one. Moving it
            // onto the same spot makes it cover the ordinary panel when visible.
            panel_expert.Location = panel_Normal.Location;
            // Narrows the control from the designer's 1434-pixel width to 712, the width of one
            // panel.
            this.Size = new System.Drawing.Size(712, Size.Height);
        }

        //保存界面参数
        public override void SaveDataParam()
        {
            // Only the view in use is read: registers in advanced mode, per-colour controls
            // otherwise. The view that is not shown adds nothing to the save.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(_extendProperty);
                // The mode flag is written back along with the values so that the next Load opens
                // the same view.
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }

            // Re-applied after reading the UI because the register bytes may carry values of their
            // own for these fields; the board's settings win.
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // PLL division and doubling come from the board's current chip property, not from the
            // UI, so neither view can change them.
            _extendProperty.PLLFreqDivision = ((ChipCS2066RGBVExtendProperty)(_scanBdProp.ChipPropey)).PLLFreqDivision;
            _extendProperty.PLLFreqDoubling = ((ChipCS2066RGBVExtendProperty)(_scanBdProp.ChipPropey)).PLLFreqDoubling;
            // Copies the working copy into the board's chip property; the working copy itself
            // stays in use for further edits.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCS2066RGBVExtendProperty);
        }

        // 初始化下拉列表控件次序
        private List<ComboBoxDataSet> InitLineBlankStrength()
        {
            // Each entry shows the number the user picks and stores, as Data, that number's three
            // bits in reverse order. For example "1" (001) stores 4 (100) and "6" (110) stores 3
            // (011); 0, 2, 5 and 7 map to themselves.
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            list.Add(new ComboBoxDataSet("0", 0));
            list.Add(new ComboBoxDataSet("1", 4));
            list.Add(new ComboBoxDataSet("2", 2));
            list.Add(new ComboBoxDataSet("3", 6));
            list.Add(new ComboBoxDataSet("4", 1));
            list.Add(new ComboBoxDataSet("5", 5));
            list.Add(new ComboBoxDataSet("6", 3));
            list.Add(new ComboBoxDataSet("7", 7));

            return list;
        }
        /// <summary>
        /// Entries are labelled through the language table, with Chinese text as the fallback when
        /// a key is missing. Slow stores 0 and fast stores 1.
        /// </summary>
        private List<ComboBoxDataSet> InitOutputResponse()
        {
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();

            string text = string.Empty;
            if (!CustomTransform.GetLanguageString("slow", LanguageTable, out text))
                text = "慢";
            list.Add(new ComboBoxDataSet(text, 0));
            if (!CustomTransform.GetLanguageString("fast", LanguageTable, out text))
                text = "快";
            list.Add(new ComboBoxDataSet(text, 1));

            return list;
        }
        /// <summary>
        /// Shows 0, 1, 3 and 7 while storing 0 to 3; each label equals two to the power of the
        /// stored value, minus one. For example Data 3 shows "7".
        /// </summary>
        public List<ComboBoxDataSet> InitCoupledOutputShift()
        {
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            list.Add(new ComboBoxDataSet("0", 0));
            list.Add(new ComboBoxDataSet("1", 1));
            list.Add(new ComboBoxDataSet("3", 2));
            list.Add(new ComboBoxDataSet("7", 3));

            return list;
        }
        /// <summary>
        /// Long stores 0 and short stores 1, with language lookups and Chinese fallbacks as in
        /// InitOutputResponse.
        /// </summary>
        private List<ComboBoxDataSet> InitOpenTestPointAdjust()
        {
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();

            string text = string.Empty;
            if (!CustomTransform.GetLanguageString("long", LanguageTable, out text))
                text = "长";
            list.Add(new ComboBoxDataSet(text, 0));
            if (!CustomTransform.GetLanguageString("short", LanguageTable, out text))
                text = "短";
            list.Add(new ComboBoxDataSet(text, 1));

            return list;
        }
        /// <summary>
        /// List position and stored value differ here: odd/even scan is first but stores 1, the
        /// normal mode is second and stores 0. So index 1, the default chosen in
        /// InitialComboxItems, means Data 0.
        /// </summary>
        private List<ComboBoxDataSet> InitScanMode()
        {
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();

            string text = string.Empty;
            if (!CustomTransform.GetLanguageString("OddEvenScan", LanguageTable, out text))
                text = "奇偶扫";
            list.Add(new ComboBoxDataSet(text, 1));
            if (!CustomTransform.GetLanguageString("tabPage_Common", LanguageTable, out text))
                text = "常规";
            list.Add(new ComboBoxDataSet(text, 0));

            return list;
        }
        /// <summary>
        /// Voltages are listed from high to low, and Data holds the list position with its two bits
        /// reversed. For example 0.4V at position 1 (01) stores 2 (10), and 0.3V at position 2 (10)
        /// stores 1 (01).
        /// </summary>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            list.Add(new ComboBoxDataSet("0.5V", 0));
            list.Add(new ComboBoxDataSet("0.4V", 2));
            list.Add(new ComboBoxDataSet("0.3V", 1));
            list.Add(new ComboBoxDataSet("0.2V", 3));
            return list;
        }

        // 初始化各下拉列表框的值
        private void InitialComboxItems()
        {
            #region 行消隐强度调整
            //下拉列表内容为0-7
            comboBox_RLineBlankStrength.DataSource = InitLineBlankStrength();
            // Each combo gets its own list from a separate call. Binding one list instance to
            // several combos in the same binding context would make them share one
            // CurrencyManager, so picking red would also move green and blue.
            comboBox_GLineBlankStrength.DataSource = InitLineBlankStrength();
            comboBox_BLineBlankStrength.DataSource = InitLineBlankStrength();

            // DisplayMember shows each entry's Name while SelectedItem still yields the
            // ComboBoxDataSet whose Data is saved.
            comboBox_BLineBlankStrength.DisplayMember = comboBox_GLineBlankStrength.DisplayMember = comboBox_RLineBlankStrength.DisplayMember = "Name";
            #endregion

            #region 输出响应
            comboBox_ROutputResponse.DataSource = InitOutputResponse();
            comboBox_GOutputResponse.DataSource = InitOutputResponse();
            comboBox_BOutputResponse.DataSource = InitOutputResponse();

            comboBox_BOutputResponse.DisplayMember = comboBox_GOutputResponse.DisplayMember = comboBox_ROutputResponse.DisplayMember = "Name";
            #endregion

            #region 耦合输出移位
            cb_RCoupledOutputShift.DataSource = InitCoupledOutputShift();
            cb_GCoupledOutputShift.DataSource = InitCoupledOutputShift();
            cb_BCoupledOutputShift.DataSource = InitCoupledOutputShift();

            cb_BCoupledOutputShift.DisplayMember = cb_GCoupledOutputShift.DisplayMember = cb_RCoupledOutputShift.DisplayMember = "Name";
            #endregion

            #region 开路检测点调整
            comboBox_ROpenTestPointAdjust.DataSource = InitOpenTestPointAdjust();
            comboBox_GOpenTestPointAdjust.DataSource = InitOpenTestPointAdjust();
            comboBox_BOpenTestPointAdjust.DataSource = InitOpenTestPointAdjust();

            comboBox_BOpenTestPointAdjust.DisplayMember = comboBox_GOpenTestPointAdjust.DisplayMember = comboBox_ROpenTestPointAdjust.DisplayMember = "Name";
            #endregion

            #region 低灰补偿时间设定
            // Items are cleared first so a second call does not double the entries.
            comboBox_RLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_GLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_BLowGrayCompsentionTimeSettingMode.Items.Clear();
            // Shows "1" and "2", while the saved value is the selected index, so "1" is stored as
            // 0.
            for (int i = 0; i < 2; i++)
            {
                int num = i + 1;
                comboBox_RLowGrayCompsentionTimeSettingMode.Items.Add(num.ToString());
                comboBox_GLowGrayCompsentionTimeSettingMode.Items.Add(num.ToString());
                comboBox_BLowGrayCompsentionTimeSettingMode.Items.Add(num.ToString());
            }

            // Defaults to index 1 ("2"). UpdateOrdinaryUI then replaces it with the stored value.
            comboBox_RLowGrayCompsentionTimeSettingMode.SelectedIndex =
            comboBox_GLowGrayCompsentionTimeSettingMode.SelectedIndex =
            comboBox_BLowGrayCompsentionTimeSettingMode.SelectedIndex = 1;
            #endregion

            #region 耦合范围调整
            // Shows "1" to "4", stored as index 0 to 3. No default index is set here, so a
            // selection comes only from UpdateOrdinaryUI. With none, SelectedIndex is -1, which
            // the unchecked byte cast in GetOrdinaryFromUI turns into 255.
            comboBox_RCouplingRangeAdjust.Items.Clear();
            comboBox_GCouplingRangeAdjust.Items.Clear();
            comboBox_BCouplingRangeAdjust.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                int num = i + 1;
                comboBox_RCouplingRangeAdjust.Items.Add(num.ToString());
                comboBox_GCouplingRangeAdjust.Items.Add(num.ToString());
                comboBox_BCouplingRangeAdjust.Items.Add(num.ToString());
            }
            #endregion

            #region 扫描模式
            // Bound lists, as above, so the per-colour selections stay independent.
            comboBox_RScanMode.DataSource = InitScanMode();
            comboBox_GScanMode.DataSource = InitScanMode();
            comboBox_BScanMode.DataSource = InitScanMode();

            // Selects the second entry on all three, which is the normal scan mode with Data 0.
            comboBox_RScanMode.SelectedIndex = comboBox_GScanMode.SelectedIndex = comboBox_BScanMode.SelectedIndex = 1;
            comboBox_BScanMode.DisplayMember = comboBox_GScanMode.DisplayMember = comboBox_RScanMode.DisplayMember = "Name";
            #endregion

            #region 低灰电流档位
            // Labels "1" to "4", stored by index like the coupling range, with the same -1 to 255
            // outcome if nothing is selected.
            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                int num = i + 1;
                comboBox_RCurrentGear.Items.Add(num.ToString());
                comboBox_GCurrentGear.Items.Add(num.ToString());
                comboBox_BCurrentGear.Items.Add(num.ToString());
            }
            #endregion

            #region 恒流拐点
            // Stored through the Data of each entry, not its index, because list order and
            // register value differ (see InitConstantCurrentInflectionPoint).
            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();

            comboBox_BConstantCurrentInflectionPoint.DisplayMember = comboBox_GConstantCurrentInflectionPoint.DisplayMember = comboBox_RConstantCurrentInflectionPoint.DisplayMember = "Name";
            #endregion

            #region 预驱动模式
            // Labels "1" and "2", stored by index; defaults to index 1 until UpdateOrdinaryUI sets
            // the stored value.
            comboBox_RPerDriverMode.Items.Clear();
            comboBox_GPerDriverMode.Items.Clear();
            comboBox_BPerDriverMode.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                comboBox_RPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_GPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_BPerDriverMode.Items.Add((i + 1).ToString());
            }
            comboBox_RPerDriverMode.SelectedIndex =
            comboBox_GPerDriverMode.SelectedIndex =
            comboBox_BPerDriverMode.SelectedIndex = 1;
            #endregion

            #region 开路检测阈值
            // Four threshold labels formatted with one decimal; the register keeps only the index,
            // 0 to 3.
            comboBox_ROpentestThresholdValue.Items.Clear();
            comboBox_GOpentestThresholdValue.Items.Clear();
            comboBox_BOpentestThresholdValue.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                // Index 0 to 2 follow 0.2 + 0.4 × i, giving 0.2, 0.6 and 1.0. Index 3 is fixed at
                // 1.6 instead of the 1.4 the formula would give.
                float num;
                if (i == 3)
                    num = 1.6f;
                else
                    num = 0.2f + 0.4f * i;

                // The "f1" format uses the current culture, so the decimal separator can differ by
                // locale. Only the index is saved, so this changes the label alone.
                comboBox_ROpentestThresholdValue.Items.Add(num.ToString("f1"));
                comboBox_GOpentestThresholdValue.Items.Add(num.ToString("f1"));
                comboBox_BOpentestThresholdValue.Items.Add(num.ToString("f1"));
            }
            #endregion

            #region 唤醒设置：
            // Labels "1" and "2", stored by index; like the others without a default, they depend
            // on UpdateOrdinaryUI for a selection.
            cb_RWakeUpSet.Items.Clear();
            cb_GWakeUpSet.Items.Clear();
            cb_BWakeUpSet.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                cb_RWakeUpSet.Items.Add((i + 1).ToString());
                cb_GWakeUpSet.Items.Add((i + 1).ToString());
                cb_BWakeUpSet.Items.Add((i + 1).ToString());
            }
            #endregion
        }

        //将UI的数据更新到参数类结构中
        private void GetAdvancedFromUI(ChipCS2066RGBVExtendProperty extendProperty)
        {
            // Returns without change if the copy or any colour's sub-property is missing, so a
            // partly built property is never filled.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
                return;
            
            // Each editor returns the bytes of one register group; group N here feeds
            // FromNthGroupBytes below.
            byte[] firstGroupBytes = this.ChipExtReg1.GetRegValue();
            byte[] secondGroupBytes = this.ChipExtReg2.GetRegValue();
            byte[] thirdGroupBytes = this.ChipExtReg3.GetRegValue();
            byte[] fourthGroupBytes = this.ChipExtReg4.GetRegValue();
            byte[] fifthGroupBytes = this.ChipExtReg5.GetRegValue();
            byte[] sixthGroupBytes = this.ChipExtReg6.GetRegValue();
            byte[] seventhGroupBytes = this.ChipExtReg7.GetRegValue();

            // The first group is copied into a fresh 8-byte buffer so that the change below does
            // not alter the editor's own array. A shorter group leaves the tail zero; a longer one
            // makes Array.Copy throw ArgumentException.
            byte[] firstGroupRegs = new byte[8];
            Array.Copy(firstGroupBytes, firstGroupRegs, firstGroupBytes.Length);

            // The seventh byte of the first group is replaced with 0x01 whenever the advanced
            // panel is visible. When leaving advanced mode, EnabledControl hides the panel first,
            // so the value read from the editor is kept in that path.
            if (panel_expert.Visible)
            {
                firstGroupRegs[6] = 0x01;
            }

            // The groups are applied in order from first to seventh.
            extendProperty.FromFirstGroupBytes(firstGroupRegs);
            extendProperty.FromSecondGroupBytes(secondGroupBytes);
            extendProperty.FromThirdGroupBytes(thirdGroupBytes);
            extendProperty.FromFourthGroupBytes(fourthGroupBytes);
            extendProperty.FromFifthGroupBytes(fifthGroupBytes);
            extendProperty.FromSixthGroupBytes(sixthGroupBytes);
            extendProperty.FromSeventhGroupBytes(seventhGroupBytes);
        }
        //将结构参数类更新到UI界面上
        private void UpdateAdvancedUI(ChipCS2066RGBVExtendProperty extendProperty)
        {
            // Same guard as GetAdvancedFromUI: an incomplete property leaves the register editors
            // as they are.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
                return;

            // Board settings are re-applied before the bytes are built, so the editors show
            // registers for the current module and PLL setup instead of stale values from the
            // clone.
            extendProperty.SubField = (byte)_scanBdProp.SubFields;
            extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            extendProperty.PLLFreqDivision = ((ChipCS2066RGBVExtendProperty)(_scanBdProp.ChipPropey)).PLLFreqDivision;
            extendProperty.PLLFreqDoubling = ((ChipCS2066RGBVExtendProperty)(_scanBdProp.ChipPropey)).PLLFreqDoubling;

            // Each GetNthGroupBytes result goes to the editor of the same number; the sixth group
            // is held in secsizeGroupBytes and shown in ChipExtReg6.
            byte[] firstGroupBytes = extendProperty.GetFirstGroupBytes();
            byte[] secondGroupBytes = extendProperty.GetSecondGroupBytes();
            byte[] thirdGroupBytes = extendProperty.GetThirdGroupBytes();
            byte[] fourthGroupBytes = extendProperty.GetFourthGroupBytes();
            byte[] secsizeGroupBytes = extendProperty.GetSixthGroupBytes();
            byte[] fifthGroupBytes = extendProperty.GetFifthGroupBytes();
            byte[] seventhGroupBytes = extendProperty.GetSeventhGroupBytes();

            this.ChipExtReg1.UpdataRegValue(firstGroupBytes);
            this.ChipExtReg2.UpdataRegValue(secondGroupBytes);
            this.ChipExtReg3.UpdataRegValue(thirdGroupBytes);
            this.ChipExtReg4.UpdataRegValue(fourthGroupBytes);
            this.ChipExtReg5.UpdataRegValue(fifthGroupBytes);
            this.ChipExtReg6.UpdataRegValue(secsizeGroupBytes);
            this.ChipExtReg7.UpdataRegValue(seventhGroupBytes);
        }

        //将UI的数据更新到参数类结构中
        private void GetOrdinaryFromUI(ChipCS2066RGBVExtendProperty extendProperty)
        {
            // Reads every per-colour control into the copy. Combos bound to ComboBoxDataSet lists
            // store the entry's Data; plain combos store SelectedIndex; up-downs and check boxes
            // store their value.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
                return;

            // Up-down values are cast straight to byte; the designer maximums (3, 15, 31, 7, 3 and
            // 1) with the default minimum of 0 keep them within range.
            extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;

            // SelectedItem must hold a ComboBoxDataSet. With nothing selected it is null and
            // reading Data throws NullReferenceException, so this relies on InitialComboxItems and
            // UpdateOrdinaryUI having made a selection.
            extendProperty.RedProperty.LineBlankStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_RLineBlankStrength.SelectedItem).Data);
            extendProperty.GreenProperty.LineBlankStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_GLineBlankStrength.SelectedItem).Data);
            extendProperty.BlueProperty.LineBlankStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_BLineBlankStrength.SelectedItem).Data);

            extendProperty.RedProperty.OutputResponse = Convert.ToByte(((ComboBoxDataSet)comboBox_ROutputResponse.SelectedItem).Data);
            extendProperty.GreenProperty.OutputResponse = Convert.ToByte(((ComboBoxDataSet)comboBox_GOutputResponse.SelectedItem).Data);
            extendProperty.BlueProperty.OutputResponse = Convert.ToByte(((ComboBoxDataSet)comboBox_BOutputResponse.SelectedItem).Data);

            extendProperty.RedProperty.PerDriverCycleNumSetting = (byte)numUpDown_RPerDriCycleNum.Value;
            extendProperty.GreenProperty.PerDriverCycleNumSetting = (byte)numUpDown_GPerDriCycleNum.Value;
            extendProperty.BlueProperty.PerDriverCycleNumSetting = (byte)numUpDown_BPerDriCycleNum.Value;

            extendProperty.RedProperty.LineBlankEnhanceModeEn = checkBox_RLineBlankEnhanceModeEn.Checked;
            extendProperty.GreenProperty.LineBlankEnhanceModeEn = checkBox_GLineBlankEnhanceModeEn.Checked;
            extendProperty.BlueProperty.LineBlankEnhanceModeEn = checkBox_BLineBlankEnhanceModeEn.Checked;

            extendProperty.RedProperty.CoupledOutputShift = Convert.ToByte(((ComboBoxDataSet)cb_RCoupledOutputShift.SelectedItem).Data);
            extendProperty.GreenProperty.CoupledOutputShift = Convert.ToByte(((ComboBoxDataSet)cb_GCoupledOutputShift.SelectedItem).Data);
            extendProperty.BlueProperty.CoupledOutputShift = Convert.ToByte(((ComboBoxDataSet)cb_BCoupledOutputShift.SelectedItem).Data);

            extendProperty.RedProperty.OpenTestPointAdjust = Convert.ToByte(((ComboBoxDataSet)comboBox_ROpenTestPointAdjust.SelectedItem).Data);
            extendProperty.GreenProperty.OpenTestPointAdjust = Convert.ToByte(((ComboBoxDataSet)comboBox_GOpenTestPointAdjust.SelectedItem).Data);
            extendProperty.BlueProperty.OpenTestPointAdjust = Convert.ToByte(((ComboBoxDataSet)comboBox_BOpenTestPointAdjust.SelectedItem).Data);

            extendProperty.RedProperty.CouplingOptimizationEn = checkBox_RCouplingOptimizationEn.Checked;
            extendProperty.GreenProperty.CouplingOptimizationEn = checkBox_GCouplingOptimizationEn.Checked;
            extendProperty.BlueProperty.CouplingOptimizationEn = checkBox_BCouplingOptimizationEn.Checked;

            // Index, not label: the entry shown as "1" is stored as 0.
            extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_RLowGrayCompsentionTimeSettingMode.SelectedIndex;
            extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_GLowGrayCompsentionTimeSettingMode.SelectedIndex;
            extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_BLowGrayCompsentionTimeSettingMode.SelectedIndex;

            extendProperty.RedProperty.CouplingRangeAdjust = (byte)comboBox_RCouplingRangeAdjust.SelectedIndex;
            extendProperty.GreenProperty.CouplingRangeAdjust = (byte)comboBox_GCouplingRangeAdjust.SelectedIndex;
            extendProperty.BlueProperty.CouplingRangeAdjust = (byte)comboBox_BCouplingRangeAdjust.SelectedIndex;

            extendProperty.RedProperty.PerDriverEnable = checkBox_RPerDriverEnable.Checked;
            extendProperty.GreenProperty.PerDriverEnable = checkBox_GPerDriverEnable.Checked;
            extendProperty.BlueProperty.PerDriverEnable = checkBox_BPerDriverEnable.Checked;

            extendProperty.RedProperty.OpenProtectEnable = checkBox_ROpenProtectEnable.Checked;
            extendProperty.GreenProperty.OpenProtectEnable = checkBox_GOpenProtectEnable.Checked;
            extendProperty.BlueProperty.OpenProtectEnable = checkBox_BOpenProtectEnable.Checked;

            // Data, not index: index 1 (the normal mode) stores 0 and index 0 (odd/even) stores 1.
            extendProperty.RedProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RScanMode.SelectedItem).Data);
            extendProperty.GreenProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GScanMode.SelectedItem).Data);
            extendProperty.BlueProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BScanMode.SelectedItem).Data);

            extendProperty.RedProperty.LowGrayPulseWidthCompensation = (byte)numUpDown_RLowGrayPulseWidthComp.Value;
            extendProperty.GreenProperty.LowGrayPulseWidthCompensation = (byte)numUpDown_GLowGrayPulseWidthComp.Value;
            extendProperty.BlueProperty.LowGrayPulseWidthCompensation = (byte)numUpDown_BLowGrayPulseWidthComp.Value;

            extendProperty.RedProperty.CurrentGear = (byte)comboBox_RCurrentGear.SelectedIndex;
            extendProperty.GreenProperty.CurrentGear = (byte)comboBox_GCurrentGear.SelectedIndex;
            extendProperty.BlueProperty.CurrentGear = (byte)comboBox_BCurrentGear.SelectedIndex;

            extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_RLowGrayCompsentionStrength.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_GLowGrayCompsentionStrength.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_BLowGrayCompsentionStrength.Value;

            extendProperty.RedProperty.OpenDynamicTestEnable = checkBox_ROpenDynamicTestEnable.Checked;
            extendProperty.GreenProperty.OpenDynamicTestEnable = checkBox_GOpenDynamicTestEnable.Checked;
            extendProperty.BlueProperty.OpenDynamicTestEnable = checkBox_BOpenDynamicTestEnable.Checked;

            extendProperty.RedProperty.CurrentCompsentionEnable = checkBox_RCurrentCompsentionEnabl.Checked;
            extendProperty.GreenProperty.CurrentCompsentionEnable = checkBox_GCurrentCompsentionEnabl.Checked;
            extendProperty.BlueProperty.CurrentCompsentionEnable = checkBox_BCurrentCompsentionEnabl.Checked;

            extendProperty.RedProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_RConstantCurrentInflectionPoint.SelectedItem).Data);
            extendProperty.GreenProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_GConstantCurrentInflectionPoint.SelectedItem).Data);
            extendProperty.BlueProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_BConstantCurrentInflectionPoint.SelectedItem).Data);

            extendProperty.RedProperty.DynamicEnergySavingEn = checkBox_RDynamicEnergySavingEn.Checked;
            extendProperty.GreenProperty.DynamicEnergySavingEn = checkBox_GDynamicEnergySavingEn.Checked;
            extendProperty.BlueProperty.DynamicEnergySavingEn = checkBox_BDynamicEnergySavingEn.Checked;

            extendProperty.RedProperty.LineEliminationLength = (byte)numericUpDown_RLineEliminationLength.Value;
            extendProperty.GreenProperty.LineEliminationLength = (byte)numericUpDown_GLineEliminationLength.Value;
            extendProperty.BlueProperty.LineEliminationLength = (byte)numericUpDown_BLineEliminationLength.Value;

            extendProperty.RedProperty.PerDriverMode = (byte)comboBox_RPerDriverMode.SelectedIndex;
            extendProperty.GreenProperty.PerDriverMode = (byte)comboBox_GPerDriverMode.SelectedIndex;
            extendProperty.BlueProperty.PerDriverMode = (byte)comboBox_BPerDriverMode.SelectedIndex;

            extendProperty.RedProperty.PerDriverTimeSetting = (byte)numericUpDown_RPerDriverTimeSetting.Value;
            extendProperty.GreenProperty.PerDriverTimeSetting = (byte)numericUpDown_GPerDriverTimeSetting.Value;
            extendProperty.BlueProperty.PerDriverTimeSetting = (byte)numericUpDown_BPerDriverTimeSetting.Value;

            // Index 0 to 3 of the threshold list (0.2, 0.6, 1.0, 1.6); the voltage text is not
            // stored.
            extendProperty.RedProperty.OpentestThresholdValue = (byte)comboBox_ROpentestThresholdValue.SelectedIndex;
            extendProperty.GreenProperty.OpentestThresholdValue = (byte)comboBox_GOpentestThresholdValue.SelectedIndex;
            extendProperty.BlueProperty.OpentestThresholdValue = (byte)comboBox_BOpentestThresholdValue.SelectedIndex;

            extendProperty.RedProperty.CurrentCompsentionGear = (byte)numericUpDown_RCurrentCompsentionGear.Value;
            extendProperty.GreenProperty.CurrentCompsentionGear = (byte)numericUpDown_GCurrentCompsentionGear.Value;
            extendProperty.BlueProperty.CurrentCompsentionGear = (byte)numericUpDown_BCurrentCompsentionGear.Value;

            extendProperty.RedProperty.WakeUpSettings = (byte)cb_RWakeUpSet.SelectedIndex;
            extendProperty.GreenProperty.WakeUpSettings = (byte)cb_GWakeUpSet.SelectedIndex;
            extendProperty.BlueProperty.WakeUpSettings = (byte)cb_BWakeUpSet.SelectedIndex;

            // The three gains come from the separate gain control, not from the per-colour panel.
            // They are read only on this path, so advanced-mode saves do not refresh them from
            // that control.
            int r = 0, g = 0, b = 0;
            // The gains are read through out arguments.
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            extendProperty.RedGain = r;
            extendProperty.GreenGain = g;
            extendProperty.BlueGain = b;
        }
        //将结构参数类更新到UI界面上
        private void UpdateOrdinaryUI(ChipCS2066RGBVExtendProperty extendProperty)
        {
            // Pushes every per-colour setting from the copy into the controls; the pairing of
            // helper and control mirrors GetOrdinaryFromUI so that a save after a refresh returns
            // the same values.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
                return;

            // Numeric fields go through SetNumericUpDownControlValue, a base-class helper, instead
            // of a direct assignment to Value.
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshEnhanceUniformity, extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshEnhanceUniformity, extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshEnhanceUniformity, extendProperty.BlueProperty.LowAshEnhanceUniformity);

            // Bound combos use SetComBoxValue with the stored value, which pairs with
            // GetOrdinaryFromUI reading Data back. For line-blank strength, a stored 4 is the
            // entry shown as "1".
            SetComBoxValue(comboBox_RLineBlankStrength, extendProperty.RedProperty.LineBlankStrength);
            SetComBoxValue(comboBox_GLineBlankStrength, extendProperty.GreenProperty.LineBlankStrength);
            SetComBoxValue(comboBox_BLineBlankStrength, extendProperty.BlueProperty.LineBlankStrength);

            SetComBoxValue(comboBox_ROutputResponse, extendProperty.RedProperty.OutputResponse);
            SetComBoxValue(comboBox_GOutputResponse, extendProperty.GreenProperty.OutputResponse);
            SetComBoxValue(comboBox_BOutputResponse, extendProperty.BlueProperty.OutputResponse);

            SetNumericUpDownControlValue(this.numUpDown_RPerDriCycleNum, extendProperty.RedProperty.PerDriverCycleNumSetting);
            SetNumericUpDownControlValue(this.numUpDown_GPerDriCycleNum, extendProperty.GreenProperty.PerDriverCycleNumSetting);
            SetNumericUpDownControlValue(this.numUpDown_BPerDriCycleNum, extendProperty.BlueProperty.PerDriverCycleNumSetting);

            checkBox_RLineBlankEnhanceModeEn.Checked = extendProperty.RedProperty.LineBlankEnhanceModeEn;
            checkBox_GLineBlankEnhanceModeEn.Checked = extendProperty.GreenProperty.LineBlankEnhanceModeEn;
            checkBox_BLineBlankEnhanceModeEn.Checked = extendProperty.BlueProperty.LineBlankEnhanceModeEn;

            SetComBoxValue(cb_RCoupledOutputShift, extendProperty.RedProperty.CoupledOutputShift);
            SetComBoxValue(cb_GCoupledOutputShift, extendProperty.GreenProperty.CoupledOutputShift);
            SetComBoxValue(cb_BCoupledOutputShift, extendProperty.BlueProperty.CoupledOutputShift);

            SetComBoxValue(comboBox_ROpenTestPointAdjust, extendProperty.RedProperty.OpenTestPointAdjust);
            SetComBoxValue(comboBox_GOpenTestPointAdjust, extendProperty.GreenProperty.OpenTestPointAdjust);
            SetComBoxValue(comboBox_BOpenTestPointAdjust, extendProperty.BlueProperty.OpenTestPointAdjust);

            checkBox_RCouplingOptimizationEn.Checked = extendProperty.RedProperty.CouplingOptimizationEn;
            checkBox_GCouplingOptimizationEn.Checked = extendProperty.GreenProperty.CouplingOptimizationEn;
            checkBox_BCouplingOptimizationEn.Checked = extendProperty.BlueProperty.CouplingOptimizationEn;

            // Index-based combos use SetComBoxControlValue, which pairs with GetOrdinaryFromUI
            // reading SelectedIndex back.
            SetComBoxControlValue(this.comboBox_RLowGrayCompsentionTimeSettingMode, extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode);
            SetComBoxControlValue(this.comboBox_GLowGrayCompsentionTimeSettingMode, extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode);
            SetComBoxControlValue(this.comboBox_BLowGrayCompsentionTimeSettingMode, extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode);

            SetComBoxControlValue(this.comboBox_RCouplingRangeAdjust, extendProperty.RedProperty.CouplingRangeAdjust);
            SetComBoxControlValue(this.comboBox_GCouplingRangeAdjust, extendProperty.GreenProperty.CouplingRangeAdjust);
            SetComBoxControlValue(this.comboBox_BCouplingRangeAdjust, extendProperty.BlueProperty.CouplingRangeAdjust);

            checkBox_RPerDriverEnable.Checked = extendProperty.RedProperty.PerDriverEnable;
            checkBox_GPerDriverEnable.Checked = extendProperty.GreenProperty.PerDriverEnable;
            checkBox_BPerDriverEnable.Checked = extendProperty.BlueProperty.PerDriverEnable;

            checkBox_ROpenProtectEnable.Checked = extendProperty.RedProperty.OpenProtectEnable;
            checkBox_GOpenProtectEnable.Checked = extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_BOpenProtectEnable.Checked = extendProperty.BlueProperty.OpenProtectEnable;

            SetComBoxValue(comboBox_RScanMode, extendProperty.RedProperty.ScanMode);
            SetComBoxValue(comboBox_GScanMode, extendProperty.GreenProperty.ScanMode);
            SetComBoxValue(comboBox_BScanMode, extendProperty.BlueProperty.ScanMode);

            SetNumericUpDownControlValue(this.numUpDown_RLowGrayPulseWidthComp, extendProperty.RedProperty.LowGrayPulseWidthCompensation);
            SetNumericUpDownControlValue(this.numUpDown_GLowGrayPulseWidthComp, extendProperty.GreenProperty.LowGrayPulseWidthCompensation);
            SetNumericUpDownControlValue(this.numUpDown_BLowGrayPulseWidthComp, extendProperty.BlueProperty.LowGrayPulseWidthCompensation);

            SetComBoxControlValue(this.comboBox_RCurrentGear, extendProperty.RedProperty.CurrentGear);
            SetComBoxControlValue(this.comboBox_GCurrentGear, extendProperty.GreenProperty.CurrentGear);
            SetComBoxControlValue(this.comboBox_BCurrentGear, extendProperty.BlueProperty.CurrentGear);

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayCompsentionStrength, extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayCompsentionStrength, extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayCompsentionStrength, extendProperty.BlueProperty.LowGrayCompsentionStrength);

            checkBox_ROpenDynamicTestEnable.Checked = extendProperty.RedProperty.OpenDynamicTestEnable;
            checkBox_GOpenDynamicTestEnable.Checked = extendProperty.GreenProperty.OpenDynamicTestEnable;
            checkBox_BOpenDynamicTestEnable.Checked = extendProperty.BlueProperty.OpenDynamicTestEnable;

            checkBox_RCurrentCompsentionEnabl.Checked = extendProperty.RedProperty.CurrentCompsentionEnable;
            checkBox_GCurrentCompsentionEnabl.Checked = extendProperty.GreenProperty.CurrentCompsentionEnable;
            checkBox_BCurrentCompsentionEnabl.Checked = extendProperty.BlueProperty.CurrentCompsentionEnable;

            SetComBoxValue(comboBox_RConstantCurrentInflectionPoint, extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(comboBox_GConstantCurrentInflectionPoint, extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(comboBox_BConstantCurrentInflectionPoint, extendProperty.BlueProperty.ConstantCurrentInflectionPoint);

            checkBox_RDynamicEnergySavingEn.Checked = extendProperty.RedProperty.DynamicEnergySavingEn;
            checkBox_GDynamicEnergySavingEn.Checked = extendProperty.GreenProperty.DynamicEnergySavingEn;
            checkBox_BDynamicEnergySavingEn.Checked = extendProperty.BlueProperty.DynamicEnergySavingEn;

            SetNumericUpDownControlValue(this.numericUpDown_RLineEliminationLength, extendProperty.RedProperty.LineEliminationLength);
            SetNumericUpDownControlValue(this.numericUpDown_GLineEliminationLength, extendProperty.GreenProperty.LineEliminationLength);
            SetNumericUpDownControlValue(this.numericUpDown_BLineEliminationLength, extendProperty.BlueProperty.LineEliminationLength);

            SetComBoxControlValue(this.comboBox_RPerDriverMode, extendProperty.RedProperty.PerDriverMode);
            SetComBoxControlValue(this.comboBox_GPerDriverMode, extendProperty.GreenProperty.PerDriverMode);
            SetComBoxControlValue(this.comboBox_BPerDriverMode, extendProperty.BlueProperty.PerDriverMode);

            SetNumericUpDownControlValue(this.numericUpDown_RPerDriverTimeSetting, extendProperty.RedProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(this.numericUpDown_GPerDriverTimeSetting, extendProperty.GreenProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(this.numericUpDown_BPerDriverTimeSetting, extendProperty.BlueProperty.PerDriverTimeSetting);

            SetComBoxControlValue(this.comboBox_ROpentestThresholdValue, extendProperty.RedProperty.OpentestThresholdValue);
            SetComBoxControlValue(this.comboBox_GOpentestThresholdValue, extendProperty.GreenProperty.OpentestThresholdValue);
            SetComBoxControlValue(this.comboBox_BOpentestThresholdValue, extendProperty.BlueProperty.OpentestThresholdValue);

            SetNumericUpDownControlValue(this.numericUpDown_RCurrentCompsentionGear, extendProperty.RedProperty.CurrentCompsentionGear);
            SetNumericUpDownControlValue(this.numericUpDown_GCurrentCompsentionGear, extendProperty.GreenProperty.CurrentCompsentionGear);
            SetNumericUpDownControlValue(this.numericUpDown_BCurrentCompsentionGear, extendProperty.BlueProperty.CurrentCompsentionGear);

            SetComBoxControlValue(this.cb_RWakeUpSet, extendProperty.RedProperty.WakeUpSettings);
            SetComBoxControlValue(this.cb_GWakeUpSet, extendProperty.GreenProperty.WakeUpSettings);
            SetComBoxControlValue(this.cb_BWakeUpSet, extendProperty.BlueProperty.WakeUpSettings);

            // The gains are also applied by InitCurrentGain on Load, after this method has run;
            // here they are refreshed on every ordinary-view update.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }

        /// <summary>
        /// The step table must be set before the gains, because the gain control receives both from
        /// the same property.
        /// </summary>
        private void InitCurrentGain()
        {
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        //更新UI界面
        private void EnabledControl(bool enable,bool isInital)
        {
            // Does nothing before ScanBdProp is set, so Load on a control with no board shows
            // neither view change nor mode text.
            if (_scanBdProp == null || _extendProperty == null)
                return;

            // Marks the text change below as internal, so crystalBt_expert_TextChanged does not
            // overwrite it.
            _isInitUI = true;

            string text = string.Empty;
            // When enable is true the advanced view is shown, and the button then offers the
            // ordinary mode.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out text))
                    text = "普通模式";
                crystalBt_expert.Text = text;
                // The advanced panel is placed over the ordinary one in Load, so making it visible
                // hides the ordinary controls behind it.
                panel_expert.Visible = true;

                //按钮操作，方向更新
                if (_isClick)
                {
                    // On a button click the ordinary values are saved into the copy first, then
                    // turned into register bytes for the editors. Without this, changes made in
                    // the ordinary view would be lost on switching.
                    GetOrdinaryFromUI(_extendProperty);
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                }
            }
            else    // 普通模式
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out text))
                    text = "高级模式";
                // The panel is hidden before GetAdvancedFromUI runs, so the first-group override
                // in that method does not apply on this path.
                panel_expert.Visible = false;
                crystalBt_expert.Text = text;

                //按钮操作，方向更新
                if (_isClick)
                {
                    // On a button click the register editors are parsed back into the copy first,
                    // so that UpdateOrdinaryUI below shows the edited registers.
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                // Runs on every call to this branch, also on Load, to make sure the ordinary
                // controls reflect the copy.
                UpdateOrdinaryUI(_extendProperty);
            }

            // Writes the mode last so the copy matches the view now on screen.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        //切换普通模式和高级模式
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            // The flag is set before the toggle so that EnabledControl copies values out of the
            // view being left.
            _isClick = true;
            // Flips the stored mode. EnabledControl then writes the same value back after
            // switching the view.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode, false);
        }

        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            // Runs only for text changes made outside EnabledControl, such as a language change,
            // and resets the text to fit the visible panel.
            if (!_isInitUI)
            {
                string text = "高级模式";
                if (panel_expert.Visible)
                {
                    // Uses the keys "CommonsMode" and "SeniorSMode", not the "OrdinaryMode" and
                    // "AdvancedMode" keys that EnabledControl uses; both fall back to the same
                    // Chinese labels.
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                        text = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
                        text = "高级模式";
                }
                crystalBt_expert.Text = text;
            }
        }

        //恢复默认值
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // Resets the working copy to the chip defaults and re-applies the board's settings,
            // but leaves the board property itself unchanged until a save or send.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.PLLFreqDivision = ((ChipCS2066RGBVExtendProperty)(_scanBdProp.ChipPropey)).PLLFreqDivision;
            _extendProperty.PLLFreqDoubling = ((ChipCS2066RGBVExtendProperty)(_scanBdProp.ChipPropey)).PLLFreqDoubling;

            // Only the visible view is refreshed from the defaults. The hidden view keeps its old
            // values until the next mode switch, which rebuilds it from the copy.
            if (panel_expert.Visible)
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

        //发送数据
        private void crystalBt_SendData_Click(object sender, EventArgs e)
        {
            // Sending always saves first, so pressing Send also commits the current view into the
            // board property.
            SendExtendData();
        }
        /// <summary>
        /// Builds one 56-byte block, seven groups of 8 bytes in group order, and sends it as a
        /// broadcast register write.
        /// </summary>
        private void SendExtendData()
        {
            // Brings the copy up to date from the view in use before its bytes are read below.
            SaveDataParam();

            // 7 groups × 8 bytes = 56. Each group must be no longer than 8 bytes, or CopyTo
            // overruns the next slot or throws at the end of the array.
            byte[] extendRegData = new byte[56];

            // 芯片第一组寄存器数据
            byte[] firstGroupBytes = _extendProperty.GetFirstGroupBytes();
            // 芯片第二组寄存器数据
            byte[] secondGroupBytes = _extendProperty.GetSecondGroupBytes();
            // 芯片第三组寄存器数据
            byte[] thirdGroupBytes = _extendProperty.GetThirdGroupBytes();
            // 芯片第四组寄存器数据
            byte[] fourthGroupBytes = _extendProperty.GetFourthGroupBytes();
            // 芯片第五组寄存器数据
            byte[] fifsizeGroupBytes = _extendProperty.GetFifthGroupBytes();
            // 芯片第六组寄存器数据
            byte[] sixthGroupBytes = _extendProperty.GetSixthGroupBytes();
            // 芯片第七组寄存器数据
            byte[] seventhGroupBytes = _extendProperty.GetSeventhGroupBytes();

            // Group N (from 0) starts at offset N × 8; for example the fifth group (N = 4) starts
            // at byte 32.
            firstGroupBytes.CopyTo(extendRegData, 0 * 8);
            secondGroupBytes.CopyTo(extendRegData, 1 * 8);
            thirdGroupBytes.CopyTo(extendRegData, 2 * 8);
            fourthGroupBytes.CopyTo(extendRegData, 3 * 8);
            fifsizeGroupBytes.CopyTo(extendRegData, 4 * 8);
            sixthGroupBytes.CopyTo(extendRegData, 5 * 8);
            seventhGroupBytes.CopyTo(extendRegData, 6 * 8);

            // Broadcast sender, port and scan-board addresses send the same registers to every
            // board reachable from the selected port. The tag "SetConfigRegisterFor2200" is
            // checked again in CompleteRequestSendExtendData.
            PackageRequestWriteData writeSettingPackageData = TGProtocolParser.SetConfigRegisterFor2200(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterFor2200",
                false, extendRegData, null, CompleteRequestSendExtendData);

            // 向服务器发设置请求
            this.ServerProxy.SendRequestWriteData(writeSettingPackageData);

        }

        /// <summary>
        /// Completion callback for the write. It may run off the UI thread, so it re-enters itself
        /// through Invoke before touching the message box.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Invoke blocks the calling thread until the UI thread has run the handler, including
            // the time the message box stays open.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler cd = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(cd, new object[] { sender, e });
            }
            else
            {
                // Success needs all three results: AckCode 0, CommResult CR_OK and PackResult ok.
                string str = string.Empty;
                //若发送成功
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.CR_OK && e.Request.PackResult == PackageResults.ok)
                {
                    // The success message is shown only for this request's tag, while the failure
                    // message below is shown for any tag.
                    if (e.Request.Tag == "SetConfigRegisterFor2200")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                            str = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, 
                            str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);                                              
                    }
                }
                else
                {                                        
                    // Any failed check leads here, with a language-table message and a Chinese
                    // fallback, shown with a warning icon.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                        str = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, 
                        str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);                                      
                }
            }
        }

    }
}
