/*
 * Edits the extended register settings of one LED driver chip on a scan board, in two views. A
 * normal panel has per-colour (R, G, B) controls for named fields, and an expert panel has seven
 * register-group editors. Both views read from and write to one working copy, _extendProperty,
 * which is cloned from the board property passed in through ScanBdProp and handed back on save.
 * Switching views first pulls values out of the view being left, so edits carry over. Sending
 * saves the data, packs seven 8-byte groups into one block and broadcasts it asynchronously, while
 * checkBox_OpenTestToZero writes one byte to a fixed address and waits for the reply.
 */
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.IO.Port;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_CFD955AExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Captured when a matching chip property is assigned through ScanBdProp.
        /// ResetScanBdPropData writes these PLL values back into the working copy each time, so
        /// they stay 0 if no such property was ever assigned.
        /// </summary>
        private byte _pLLFreqDoubling;
        private byte _pLLFreqDivision;
        /// <summary>
        /// Working copy edited by both panels. The ScanBdProp setter replaces it with a clone, so
        /// the caller's chip object changes only when the getter, SaveDataParam or the
        /// default-reset copies this back.
        /// </summary>
        private ChipCFD955ARGBVExtendProperty _extendProperty = new ChipCFD955ARGBVExtendProperty();
        /// <summary>
        /// Declared here rather than among the other control fields, but InitializeComponent still
        /// creates it, fills it with the seven register editors and lays it out.
        /// </summary>
        private Panel panel_Expert;
        /// <summary>
        /// Set by the mode button so that the next EnabledControl call reads values out of the
        /// panel being left, and cleared once that read is done. The initial call from Load leaves
        /// it false, so nothing is read from the freshly built controls.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True only while EnabledControl runs, so that crystalBt_expert_TextChanged does not
        /// overwrite the button text EnabledControl is setting.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// Board settings this control works on. ResetScanBdPropData takes scan type, subfields and
        /// gray depth from it.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// The getter copies the working chip settings into the held board property's chip object
        /// first, so callers always get current edits. The setter keeps a clone only when the chip
        /// property is of this chip's type. Otherwise the previous working copy stays in place, but
        /// the board property is still replaced.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // If the board's chip object is not a ChipCFD955ARGBVExtendProperty, the as-cast
                // yields null, and that is what CopyTo receives.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipCFD955ARGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                if (value.ChipPropey is ChipCFD955ARGBVExtendProperty)
                {
                    ChipCFD955ARGBVExtendProperty property = value.ChipPropey as ChipCFD955ARGBVExtendProperty;
                    _extendProperty = (ChipCFD955ARGBVExtendProperty)property.Clone();
                    // The PLL values are kept apart because ResetScanBdPropData re-applies them
                    // onto _extendProperty before every save, every default reset and every
                    // expert-panel refresh.
                    _pLLFreqDoubling = property.PLLFreqDoubling;
                    _pLLFreqDivision = property.PLLFreqDivision;
                }
                _scanBdProp = value;
            }
        }

        #region Init
        public UC_CFD955AExtend()
        {
            InitializeComponent();
            // ChipType is assigned right after the controls exist and before any Load-time code
            // runs. The number is passed through as given.
            ChipType = new ChipType(272);
        }

        /// <summary>
        /// Order matters here. Translation runs before the combo lists are built, because the list
        /// builders look up display texts in LanguageTable. The lists must exist before
        /// UpdateOrdinaryUI selects items in them. EnabledControl then shows the panel for the
        /// stored mode without reading back from the UI, because _isClick is still false.
        /// </summary>
        private void UC_CFD955AExtend_Load(object sender, EventArgs e)
        {
            base.UpdateLanguage();
            Translate();
            InitialComboxItems();
            // Both views are filled at load, so whichever one EnabledControl shows is already
            // current. UpdateAdvancedUI also refreshes the board-derived fields in the working
            // copy.
            UpdateAdvancedUI();
            UpdateOrdinaryUI();
            InitCurrentGain();
            EnabledControl(_extendProperty.IsAdvancedMode, true);
            // Moves the expert panel onto the normal panel's position so the two swap in place
            // instead of standing side by side as laid out in InitializeComponent.
            panel_Expert.Location = panel_Normal.Location;

            // Width shrinks from the laid-out 1400 to 712, enough for one 674-wide panel at x=3
            // plus margin. The height stays as laid out.
            this.Size = new System.Drawing.Size(712, this.Size.Height);
        }

        /// <summary>
        /// Reads whichever panel matches the stored mode into the working copy and re-applies the
        /// board-derived fields. It then hands the working copy itself to the board property, so
        /// afterwards both refer to the same object and later edits are visible through it.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // Board-derived fields are written after the panel read, so these values come from the
            // board settings whatever the panel held.
            ResetScanBdPropData();
            _scanBdProp.ChipPropey = _extendProperty;

            //将配置信息切换到配置信息后再保存
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD955ARGBVExtendProperty);
        }
        /// <summary>
        /// The register editors get the same language file and proxy name as this control, and
        /// their titles are then replaced from StrRegList. StrRegList must hold at least seven
        /// entries in group order, and the titles set in InitializeComponent show only until this
        /// runs.
        /// </summary>
        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg2.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg3.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg4.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg5.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg6.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg7.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);

            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
            ChipExtReg5.RegName = StrRegList[4];
            ChipExtReg6.RegName = StrRegList[5];
            ChipExtReg7.RegName = StrRegList[6];
        }
        /// <summary>
        /// 重置芯片参数中一些屏相关的参数
        /// </summary>
        private void ResetScanBdPropData()
        {
            // The board values are narrowed to byte in the default unchecked context, so only
            // their low 8 bits reach the chip property.
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;

            _extendProperty.PLLFreqDivision = _pLLFreqDivision;
            _extendProperty.PLLFreqDoubling = _pLLFreqDoubling;
        }
        /// <summary>
        /// 列消隐强度调整
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitLineBlankStrength()
        {
            // Display numbers 0 to 7 map to their three bits in reverse order. 1 (binary 001)
            // stores 4 (100), 3 (011) stores 6 (110) and 6 (110) stores 3 (011), while 0, 2, 5 and
            // 7 map to themselves.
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
        //输出响应
        private List<ComboBoxDataSet> InitOutputResponse()
        {
            // Each list pairs a display text with the byte written to the chip. The text is looked
            // up in LanguageTable by key, with a built-in fallback when the key is missing. Here
            // slow stores 0 and fast stores 1, and the value is read back through Data.
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("slow", LanguageTable, out str))//
            {
                str = "慢";
            }
            list.Add(new ComboBoxDataSet(str, 0));
            if (!CustomTransform.GetLanguageString("fast", LanguageTable, out str))//
            {
                str = "快";
            }
            list.Add(new ComboBoxDataSet(str, 1));
            return list;

        }
        //Sram读取时钟选择——内部gclk或dclk
        private List<ComboBoxDataSet> InitSramSelect()
        {
            // Gclk stores 0 and Dclk stores 1. These data values equal the list positions, so the
            // SRAM clock combos can be read and written by SelectedIndex instead of by Data, as
            // GetOrdinaryFromUI and UpdateOrdinaryUI do.
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("InternalGclk", LanguageTable, out str))//
            {
                str = "内部Gclk";
            }
            list.Add(new ComboBoxDataSet(str, 0));
            if (!CustomTransform.GetLanguageString("InternalDclk", LanguageTable, out str))//
            {
                str = "Dclk";
            }
            list.Add(new ComboBoxDataSet(str, 1));
            return list;

        }
        //耦合输出移位
        public List<ComboBoxDataSet> InitCoupledOutputShift()
        {
            // Shown labels and stored values differ. The labels 0, 1, 3 and 7 store 0, 1, 2 and 3,
            // so picking "7" writes 3 into CoupledOutputShift, and the combos must be read by
            // Data.
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();

            list.Add(new ComboBoxDataSet("0", 0));
            list.Add(new ComboBoxDataSet("1", 1));
            list.Add(new ComboBoxDataSet("3", 2));
            list.Add(new ComboBoxDataSet("7", 3));

            return list;
        }
        //开路检测点调整
        private List<ComboBoxDataSet> InitOpenTestPointAdjust()
        {
            // Long stores 0 and short stores 1, and the value is read back through Data.
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("long", LanguageTable, out str))//
            {
                str = "长";
            }
            list.Add(new ComboBoxDataSet(str, 0));
            if (!CustomTransform.GetLanguageString("short", LanguageTable, out str))//
            {
                str = "短";
            }
            list.Add(new ComboBoxDataSet(str, 1));
            return list;

        }
        /// <summary>
        /// 扫描模式
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitScanMode()
        {
            // List order differs from the stored values. Position 0 is the odd-even entry, which
            // stores 1, and position 1 is the normal entry, which stores 0. InitialComboxItems
            // selects position 1, so the starting scan mode written is 0.
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("OddEvenScan", LanguageTable, out str))//
            {
                str = "奇偶扫";
            }

            list.Add(new ComboBoxDataSet(str, 1));

            if (!CustomTransform.GetLanguageString("tabPage_Common", LanguageTable, out str))//
            {
                str = "常规";
            }
            list.Add(new ComboBoxDataSet(str, 0));
            return list;
        }
        /// <summary>
        /// 恒流拐点
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            // Entries run from 0.5V down to 0.2V, but the stored codes do not follow that order:
            // 0.4V stores 2 and 0.3V stores 1. These combos must therefore be read by Data, since
            // position 1 (0.4V) would otherwise yield 1.
            List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
            list.Add(new ComboBoxDataSet("0.5V", 0));
            list.Add(new ComboBoxDataSet("0.4V", 2));
            list.Add(new ComboBoxDataSet("0.3V", 1));
            list.Add(new ComboBoxDataSet("0.2V", 3));

            return list;
        }

        /// <summary>
        /// 初始化一些下拉列表
        /// </summary>
        private void InitialComboxItems()
        {
            //输出响应
            comboBox_ROutputResponse.DataSource = InitOutputResponse();
            // Each combo gets its own list from a separate call. WinForms controls bound to the
            // same list instance in one BindingContext share the current position, which would
            // make the R, G and B choices move together.
            comboBox_GOutputResponse.DataSource = InitOutputResponse();
            comboBox_BOutputResponse.DataSource = InitOutputResponse();
            // Name is the shown text of each ComboBoxDataSet, and its Data member carries the
            // stored value that GetOrdinaryFromUI reads.
            comboBox_ROutputResponse.DisplayMember = comboBox_GOutputResponse.DisplayMember
                                    = comboBox_BOutputResponse.DisplayMember = "Name";
            //SRAM读取时钟选择
            comboBox_SRAMSelectClockR.DataSource = InitSramSelect();
            comboBox_SRAMSelectClockG.DataSource = InitSramSelect();
            comboBox_SRAMSelectClockB.DataSource = InitSramSelect();
            // Position 1 (Dclk) is only a starting selection. UpdateOrdinaryUI overwrites it from
            // the property during Load.
            comboBox_SRAMSelectClockR.SelectedIndex = 1;
            comboBox_SRAMSelectClockG.SelectedIndex = 1;
            comboBox_SRAMSelectClockB.SelectedIndex = 1;
            comboBox_SRAMSelectClockR.DisplayMember = comboBox_SRAMSelectClockG.DisplayMember
                                    = comboBox_SRAMSelectClockB.DisplayMember = "Name";
           //耦合输出移位
            cb_RCoupledOutputShift.DataSource = InitCoupledOutputShift();
            cb_GCoupledOutputShift.DataSource = InitCoupledOutputShift();
            cb_BCoupledOutputShift.DataSource = InitCoupledOutputShift();
            cb_RCoupledOutputShift.DisplayMember = cb_GCoupledOutputShift.DisplayMember
                                    = cb_BCoupledOutputShift.DisplayMember = "Name";
            //开路检测点调整
            comboBox_ROpenTestPointAdjust.DataSource = InitOpenTestPointAdjust();
            comboBox_GOpenTestPointAdjust.DataSource = InitOpenTestPointAdjust();
            comboBox_BOpenTestPointAdjust.DataSource = InitOpenTestPointAdjust();
            comboBox_ROpenTestPointAdjust.DisplayMember = comboBox_GOpenTestPointAdjust.DisplayMember
                                    = comboBox_BOpenTestPointAdjust.DisplayMember = "Name";
            //低灰脉宽补偿时间设置模式
            comboBox_RLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_GLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_BLowGrayCompsentionTimeSettingMode.Items.Clear();
            // Adds items "0" and "1". The stored mode is the selected position, which here equals
            // the shown number.
            for (int i = 0; i < 2; i++)
            {
                int index = i;
                comboBox_RLowGrayCompsentionTimeSettingMode.Items.Add(index.ToString());
                comboBox_GLowGrayCompsentionTimeSettingMode.Items.Add(index.ToString());
                comboBox_BLowGrayCompsentionTimeSettingMode.Items.Add(index.ToString());
            }
            comboBox_RLowGrayCompsentionTimeSettingMode.SelectedIndex = 1;
            comboBox_GLowGrayCompsentionTimeSettingMode.SelectedIndex = 1;
            comboBox_BLowGrayCompsentionTimeSettingMode.SelectedIndex = 1;
            //耦合范围调整
            comboBox_RCouplingRangeAdjust.Items.Clear();
            comboBox_GCouplingRangeAdjust.Items.Clear();
            comboBox_BCouplingRangeAdjust.Items.Clear();
            // Items show 1 to 4, but the stored value is the position 0 to 3, so a shown "3"
            // stores 2. No starting selection is set here, and UpdateOrdinaryUI chooses one.
            for (int i = 0; i < 4; i++)
            {
                int index = i + 1;
                comboBox_RCouplingRangeAdjust.Items.Add(index.ToString());
                comboBox_GCouplingRangeAdjust.Items.Add(index.ToString());
                comboBox_BCouplingRangeAdjust.Items.Add(index.ToString());
            }
            //扫描模式
            comboBox_RScanMode.DataSource = InitScanMode();
            comboBox_GScanMode.DataSource = InitScanMode();
            comboBox_BScanMode.DataSource = InitScanMode();
            comboBox_RScanMode.SelectedIndex = 1;
            comboBox_GScanMode.SelectedIndex = 1;
            comboBox_BScanMode.SelectedIndex = 1;
            comboBox_RScanMode.DisplayMember = comboBox_GScanMode.DisplayMember
                                    = comboBox_BScanMode.DisplayMember = "Name";
            //电流挡位
            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();
            // Uses the same shown-1-to-4 over stored-0-to-3 scheme as the coupling range combos,
            // with no starting selection.
            for (int i = 0; i < 4; i++)
            {
                int index = i + 1;
                comboBox_RCurrentGear.Items.Add(index.ToString());
                comboBox_GCurrentGear.Items.Add(index.ToString());
                comboBox_BCurrentGear.Items.Add(index.ToString());
            }
            //恒流拐点
            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_RConstantCurrentInflectionPoint.DisplayMember = comboBox_GConstantCurrentInflectionPoint.DisplayMember
                                    = comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";
            //预驱动模式
            comboBox_RPerDriverMode.Items.Clear();
            comboBox_GPerDriverMode.Items.Clear();
            comboBox_BPerDriverMode.Items.Clear();
            // Shown "1" and "2" store 0 and 1, and the starting selection is position 1.
            for (int i = 0; i < 2; i++)
            {
                comboBox_RPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_GPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_BPerDriverMode.Items.Add((i + 1).ToString());
            }
            comboBox_RPerDriverMode.SelectedIndex = 1;
            comboBox_GPerDriverMode.SelectedIndex = 1;
            comboBox_BPerDriverMode.SelectedIndex = 1;
            //开路检测阈值
            comboBox_ROpentestThresholdValue.Items.Clear();
            comboBox_GOpentestThresholdValue.Items.Clear();
            comboBox_BOpentestThresholdValue.Items.Clear();
            // Lists the thresholds 0.2, 0.6, 1.0 and 1.6. The formula gives the first three, and
            // the fourth is set apart because the formula would give 1.4. The stored value is the
            // position 0 to 3, so picking 1.6 stores 3.
            for (int i = 0; i < 4; i++)
            {
                float index;
                if (i == 3)
                    index = 1.6f;
                else
                    index = 0.2f + 0.4f * i;
                // The "f1" format keeps one decimal, and the decimal separator follows the current
                // culture, so the shown text can vary by locale while the stored index does not.
                comboBox_ROpentestThresholdValue.Items.Add(index.ToString("f1"));
                comboBox_GOpentestThresholdValue.Items.Add(index.ToString("f1"));
                comboBox_BOpentestThresholdValue.Items.Add(index.ToString("f1"));
            }
            cb_RWakeUpSet.Items.Clear();
            cb_GWakeUpSet.Items.Clear();
            cb_BWakeUpSet.Items.Clear();
            // Shown "1" and "2" store 0 and 1, taken from SelectedIndex. There is no starting
            // selection until UpdateOrdinaryUI sets one.
            for (int i = 0; i < 2; i++)
            {
                cb_RWakeUpSet.Items.Add((i + 1).ToString());
                cb_GWakeUpSet.Items.Add((i + 1).ToString());
                cb_BWakeUpSet.Items.Add((i + 1).ToString());
            }
        }
        #endregion

        #region 芯片参数更新

        //获取高级参数
        private void GetAdvancedFromUI()
        {
            // Leaves the working copy untouched when it or any of its three colour properties is
            // missing. The same guard opens UpdateAdvancedUI, GetOrdinaryFromUI and
            // UpdateOrdinaryUI.
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;
            // Each editor's bytes are copied into a zero-filled 8-byte buffer. A shorter array
            // leaves the tail at 0, while an array longer than 8 makes Array.Copy throw
            // ArgumentException.
            byte[] firstReg = ChipExtReg1.GetRegValue();
            byte[] secondReg = ChipExtReg2.GetRegValue();
            byte[] thirdReg = ChipExtReg3.GetRegValue();
            byte[] fourthReg = ChipExtReg4.GetRegValue();
            byte[] fifthReg = ChipExtReg5.GetRegValue();
            byte[] sixthReg = ChipExtReg6.GetRegValue();
            byte[] seventhReg = ChipExtReg7.GetRegValue();

            byte[] firstGroupBytes = new byte[8];
            Array.Copy(firstReg, firstGroupBytes, firstReg.Length);

            byte[] secondGroupBytes = new byte[8];
            Array.Copy(secondReg, secondGroupBytes, secondReg.Length);

            byte[] thirdGroupBytes = new byte[8];
            Array.Copy(thirdReg, thirdGroupBytes, thirdReg.Length);

            byte[] fourthGroupBytes = new byte[8];
            Array.Copy(fourthReg, fourthGroupBytes, fourthReg.Length);

            byte[] fifthGroupBytes = new byte[8];
            Array.Copy(fifthReg, fifthGroupBytes, fifthReg.Length);

            byte[] sixthGroupBytes = new byte[8];
            Array.Copy(sixthReg, sixthGroupBytes, sixthReg.Length);

            byte[] seventhGroupBytes = new byte[8];
            Array.Copy(seventhReg, seventhGroupBytes, seventhReg.Length);

            // Byte 6 of the first group is forced to 1 whenever the expert panel is visible,
            // whatever its editor shows. Visible also reads false while this control itself is not
            // shown. EnabledControl hides the panel before calling this method when leaving expert
            // mode, so on that path the byte keeps the editor's value.
            if (panel_Expert.Visible)
            {
                firstGroupBytes[6] = 1;
            }
            _extendProperty.FromFirstGroupBytes(firstGroupBytes);
            _extendProperty.FromSecondGroupBytes(secondGroupBytes);
            _extendProperty.FromThirdGroupBytes(thirdGroupBytes);
            _extendProperty.FromFourthGroupBytes(fourthGroupBytes);
            _extendProperty.FromFifthGroupBytes(fifthGroupBytes);
            _extendProperty.FromSixthGroupBytes(sixthGroupBytes);
            _extendProperty.FromSeventhGroupBytes(seventhGroupBytes);
        }
        private void UpdateAdvancedUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;
            // Runs first so that any group built from scan type, subfields, gray depth or PLL
            // values uses the current board settings.
            ResetScanBdPropData();
            byte[] firstGroupBytes = _extendProperty.GetFirstGroupBytes();
            byte[] secondGroupBytes = _extendProperty.GetSecondGroupBytes();
            byte[] thirdGroupBytes = _extendProperty.GetThirdGroupBytes();
            byte[] fourthGroupBytes = _extendProperty.GetFourthGroupBytes();
            byte[] sixthGroupBytes = _extendProperty.GetSixthGroupBytes();
            byte[] fifthGroupBytes = _extendProperty.GetFifthGroupBytes();
            byte[] seventhGroupBytes = _extendProperty.GetSeventhGroupBytes();
            ChipExtReg1.UpdataRegValue(firstGroupBytes);
            ChipExtReg2.UpdataRegValue(secondGroupBytes);
            ChipExtReg3.UpdataRegValue(thirdGroupBytes);
            ChipExtReg4.UpdataRegValue(fourthGroupBytes);
            ChipExtReg5.UpdataRegValue(fifthGroupBytes);
            ChipExtReg6.UpdataRegValue(sixthGroupBytes);
            ChipExtReg7.UpdataRegValue(seventhGroupBytes);
        }
        //获取普通参数
        private void GetOrdinaryFromUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;

            //低灰均匀性提升
            _extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            // The decimal NumericUpDown values are cast to byte. The maxima set in
            // InitializeComponent (1, 3, 15 or 31 depending on the field) and the default minimum
            // of 0 keep every cast in range.
            _extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            _extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;
            //列消隐强度调整
            _extendProperty.RedProperty.LineBlankStrength = (byte)numericUpDown_RLineBlankStrength.Value;
            _extendProperty.GreenProperty.LineBlankStrength = (byte)numericUpDown_GLineBlankStrength.Value;
            _extendProperty.BlueProperty.LineBlankStrength = (byte)numericUpDown_BLineBlankStrength.Value;
            //输出响应
            _extendProperty.RedProperty.OutputResponse = Convert.ToByte(((ComboBoxDataSet)comboBox_ROutputResponse.SelectedItem).Data);
            // Convert.ToByte would throw OverflowException for Data above 255. The list builders
            // here only use values from 0 to 7.
            _extendProperty.GreenProperty.OutputResponse = Convert.ToByte(((ComboBoxDataSet)comboBox_GOutputResponse.SelectedItem).Data);
            _extendProperty.BlueProperty.OutputResponse = Convert.ToByte(((ComboBoxDataSet)comboBox_BOutputResponse.SelectedItem).Data);
            //预驱动周期数
            _extendProperty.RedProperty.PerDriverCycleNumSetting = (byte)(numUpDown_RPerDriCycleNum.Value);
            _extendProperty.GreenProperty.PerDriverCycleNumSetting = (byte)(numUpDown_GPerDriCycleNum.Value);
            _extendProperty.BlueProperty.PerDriverCycleNumSetting = (byte)(numUpDown_BPerDriCycleNum.Value);
            //行消隐增强模式
            _extendProperty.RedProperty.LineBlankEnhanceModeEn = checkBox_RLineBlankEnhanceModeEn.Checked;
            _extendProperty.GreenProperty.LineBlankEnhanceModeEn = checkBox_GLineBlankEnhanceModeEn.Checked;
            _extendProperty.BlueProperty.LineBlankEnhanceModeEn = checkBox_BLineBlankEnhanceModeEn.Checked;
            //耦合输出移位
            _extendProperty.RedProperty.CoupledOutputShift = Convert.ToByte(((ComboBoxDataSet)cb_RCoupledOutputShift.SelectedItem).Data);
            _extendProperty.GreenProperty.CoupledOutputShift = Convert.ToByte(((ComboBoxDataSet)cb_GCoupledOutputShift.SelectedItem).Data);
            _extendProperty.BlueProperty.CoupledOutputShift = Convert.ToByte(((ComboBoxDataSet)cb_BCoupledOutputShift.SelectedItem).Data);
            // 开路检测点调整
            _extendProperty.RedProperty.OpenTestPointAdjust = Convert.ToByte(((ComboBoxDataSet)comboBox_ROpenTestPointAdjust.SelectedItem).Data);
            _extendProperty.GreenProperty.OpenTestPointAdjust = Convert.ToByte(((ComboBoxDataSet)comboBox_GOpenTestPointAdjust.SelectedItem).Data);
            _extendProperty.BlueProperty.OpenTestPointAdjust = Convert.ToByte(((ComboBoxDataSet)comboBox_BOpenTestPointAdjust.SelectedItem).Data);
            //耦合优化，快速开启
            _extendProperty.RedProperty.CouplingOptimizationEn = checkBox_RCouplingOptimizationEn.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEn = checkBox_GCouplingOptimizationEn.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEn = checkBox_BCouplingOptimizationEn.Checked;
            //低灰脉宽补偿时间设置模式
            _extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode = (byte)(comboBox_RLowGrayCompsentionTimeSettingMode.SelectedIndex);
            // This field is position-based, so the stored value is SelectedIndex, 0 or 1, matching
            // the shown text.
            _extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode = (byte)(comboBox_GLowGrayCompsentionTimeSettingMode.SelectedIndex);
            _extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode = (byte)(comboBox_BLowGrayCompsentionTimeSettingMode.SelectedIndex);
            //耦合范围调整
            _extendProperty.RedProperty.CouplingRangeAdjust = (byte)(comboBox_RCouplingRangeAdjust.SelectedIndex);
            // Position-based: shown "1" to "4" store 0 to 3.
            _extendProperty.GreenProperty.CouplingRangeAdjust = (byte)(comboBox_GCouplingRangeAdjust.SelectedIndex);
            _extendProperty.BlueProperty.CouplingRangeAdjust = (byte)(comboBox_BCouplingRangeAdjust.SelectedIndex);
            //预驱动使能
            _extendProperty.RedProperty.PerDriverEnable = checkBox_RPerDriverEnable.Checked;
            _extendProperty.GreenProperty.PerDriverEnable = checkBox_GPerDriverEnable.Checked;
            _extendProperty.BlueProperty.PerDriverEnable = checkBox_BPerDriverEnable.Checked;
            //开路保护使能
            _extendProperty.RedProperty.OpenProtectEnable = checkBox_ROpenProtectEnable.Checked;
            _extendProperty.GreenProperty.OpenProtectEnable = checkBox_GOpenProtectEnable.Checked;
            _extendProperty.BlueProperty.OpenProtectEnable = checkBox_BOpenProtectEnable.Checked;
            //扫描模式
            _extendProperty.RedProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RScanMode.SelectedItem).Data);
            // Read by Data, because list position and stored value are swapped for this field.
            _extendProperty.GreenProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GScanMode.SelectedItem).Data);
            _extendProperty.BlueProperty.ScanMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BScanMode.SelectedItem).Data);
            //低灰脉宽补偿
            _extendProperty.RedProperty.LowGrayPulseWidthCompensation = (byte)(numUpDown_RLowGrayPulseWidthComp.Value);
            _extendProperty.GreenProperty.LowGrayPulseWidthCompensation = (byte)(numUpDown_GLowGrayPulseWidthComp.Value);
            _extendProperty.BlueProperty.LowGrayPulseWidthCompensation = (byte)(numUpDown_BLowGrayPulseWidthComp.Value);
            //电流档位
            _extendProperty.RedProperty.CurrentGear = (byte)(comboBox_RCurrentGear.SelectedIndex);
            _extendProperty.GreenProperty.CurrentGear = (byte)(comboBox_GCurrentGear.SelectedIndex);
            _extendProperty.BlueProperty.CurrentGear = (byte)(comboBox_BCurrentGear.SelectedIndex);
            //低灰补偿强度
            _extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)(numericUpDown_RLowGrayCompsentionStrength.Value);
            _extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)(numericUpDown_GLowGrayCompsentionStrength.Value);
            _extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)(numericUpDown_BLowGrayCompsentionStrength.Value);
            //开路动态检测
            _extendProperty.RedProperty.OpenDynamicTestEnable = checkBox_ROpenDynamicTestEnable.Checked;
            _extendProperty.GreenProperty.OpenDynamicTestEnable = checkBox_GOpenDynamicTestEnable.Checked;
            _extendProperty.BlueProperty.OpenDynamicTestEnable = checkBox_BOpenDynamicTestEnable.Checked;
            //快速打开
            _extendProperty.RedProperty.CurrentCompsentionEnable = checkBox_RCurrentCompsentionEnabl.Checked;
            _extendProperty.GreenProperty.CurrentCompsentionEnable = checkBox_GCurrentCompsentionEnabl.Checked;
            _extendProperty.BlueProperty.CurrentCompsentionEnable = checkBox_BCurrentCompsentionEnabl.Checked;
            //恒流拐点
            _extendProperty.RedProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_RConstantCurrentInflectionPoint.SelectedItem).Data);
            // Read by Data, because position and stored code differ for 0.4V and 0.3V.
            _extendProperty.GreenProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_GConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.BlueProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_BConstantCurrentInflectionPoint.SelectedItem).Data);
            //动态节能
            _extendProperty.RedProperty.DynamicEnergySavingEn = checkBox_RDynamicEnergySavingEn.Checked;
            _extendProperty.GreenProperty.DynamicEnergySavingEn = checkBox_GDynamicEnergySavingEn.Checked;
            _extendProperty.BlueProperty.DynamicEnergySavingEn = checkBox_BDynamicEnergySavingEn.Checked;
            //列消隐时长
            _extendProperty.RedProperty.LineEliminationLength = (byte)(numericUpDown_RLineEliminationLength.Value);
            _extendProperty.GreenProperty.LineEliminationLength = (byte)(numericUpDown_GLineEliminationLength.Value);
            _extendProperty.BlueProperty.LineEliminationLength = (byte)(numericUpDown_BLineEliminationLength.Value);
            //预驱动模式
            _extendProperty.RedProperty.PerDriverMode = (byte)(comboBox_RPerDriverMode.SelectedIndex);
            // Position-based: shown "1" and "2" store 0 and 1.
            _extendProperty.GreenProperty.PerDriverMode = (byte)(comboBox_GPerDriverMode.SelectedIndex);
            _extendProperty.BlueProperty.PerDriverMode = (byte)(comboBox_BPerDriverMode.SelectedIndex);
            //预驱动时长
            _extendProperty.RedProperty.PerDriverTimeSetting = (byte)(numericUpDown_RPerDriverTimeSetting.Value);
            _extendProperty.GreenProperty.PerDriverTimeSetting = (byte)(numericUpDown_GPerDriverTimeSetting.Value);
            _extendProperty.BlueProperty.PerDriverTimeSetting = (byte)(numericUpDown_BPerDriverTimeSetting.Value);
            //开路检测阈值
            _extendProperty.RedProperty.OpentestThresholdValue = (byte)(comboBox_ROpentestThresholdValue.SelectedIndex);
            // Stores the threshold's position 0 to 3, not the voltage shown.
            _extendProperty.GreenProperty.OpentestThresholdValue = (byte)(comboBox_GOpentestThresholdValue.SelectedIndex);
            _extendProperty.BlueProperty.OpentestThresholdValue = (byte)(comboBox_BOpentestThresholdValue.SelectedIndex);
            //电流补偿档位
            _extendProperty.RedProperty.CurrentCompsentionGear = (byte)(numericUpDown_RCurrentCompsentionGear.Value);
            _extendProperty.GreenProperty.CurrentCompsentionGear = (byte)(numericUpDown_GCurrentCompsentionGear.Value);
            _extendProperty.BlueProperty.CurrentCompsentionGear = (byte)(numericUpDown_BCurrentCompsentionGear.Value);
            //唤醒设置
            _extendProperty.RedProperty.WakeUpSettings = (byte)(cb_RWakeUpSet.SelectedIndex);
            _extendProperty.GreenProperty.WakeUpSettings = (byte)(cb_GWakeUpSet.SelectedIndex);
            _extendProperty.BlueProperty.WakeUpSettings = (byte)(cb_BWakeUpSet.SelectedIndex);
            //SRAM读取时钟选择
             _extendProperty.RedProperty.SRAMSelectClock = (byte)(comboBox_SRAMSelectClockR.SelectedIndex);
            // SelectedIndex works here only because InitSramSelect gives each entry a Data value
            // equal to its position.
            _extendProperty.GreenProperty.SRAMSelectClock = (byte)(comboBox_SRAMSelectClockG.SelectedIndex);
            _extendProperty.BlueProperty.SRAMSelectClock = (byte)(comboBox_SRAMSelectClockB.SelectedIndex);
            //电流增益
            int redCurrentGain, greenCurrentGain, blueCurrentGain;

            // Gains come back from the gain control as ints and are stored as returned, with no
            // range check in this method.
            uC_ChipCurrentGain1.GetCurrentGain(out redCurrentGain, out greenCurrentGain, out blueCurrentGain);


            _extendProperty.RedGain = redCurrentGain;
            _extendProperty.GreenGain = greenCurrentGain;
            _extendProperty.BlueGain = blueCurrentGain;

        }
        /// <summary>
        /// Mirror of GetOrdinaryFromUI, with each field written to the control it is read from.
        /// Combos read by Data go through SetComBoxValue and combos read by position go through
        /// SetComBoxControlValue, so each write matches how that field is read back.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;
            //低灰均匀性提升
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, _extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, _extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, _extendProperty.BlueProperty.LowAshEnhanceUniformity);
            //列消隐强度调整
            SetNumericUpDownControlValue(numericUpDown_RLineBlankStrength, _extendProperty.RedProperty.LineBlankStrength);
            SetNumericUpDownControlValue(numericUpDown_GLineBlankStrength, _extendProperty.GreenProperty.LineBlankStrength);
            SetNumericUpDownControlValue(numericUpDown_BLineBlankStrength, _extendProperty.BlueProperty.LineBlankStrength);
            //输出响应
            SetComBoxValue(comboBox_ROutputResponse, _extendProperty.RedProperty.OutputResponse);//0,1
            SetComBoxValue(comboBox_GOutputResponse, _extendProperty.GreenProperty.OutputResponse);
            SetComBoxValue(comboBox_BOutputResponse, _extendProperty.BlueProperty.OutputResponse);
            //预驱动周期数
            SetNumericUpDownControlValue(numUpDown_RPerDriCycleNum, _extendProperty.RedProperty.PerDriverCycleNumSetting);
            SetNumericUpDownControlValue(numUpDown_GPerDriCycleNum, _extendProperty.GreenProperty.PerDriverCycleNumSetting);
            SetNumericUpDownControlValue(numUpDown_BPerDriCycleNum, _extendProperty.BlueProperty.PerDriverCycleNumSetting);
            //行消隐增强模式
            checkBox_RLineBlankEnhanceModeEn.Checked = _extendProperty.RedProperty.LineBlankEnhanceModeEn;
            checkBox_GLineBlankEnhanceModeEn.Checked = _extendProperty.GreenProperty.LineBlankEnhanceModeEn;
            checkBox_BLineBlankEnhanceModeEn.Checked = _extendProperty.BlueProperty.LineBlankEnhanceModeEn;
            //耦合输出移位
            SetComBoxValue(cb_RCoupledOutputShift, _extendProperty.RedProperty.CoupledOutputShift);
            SetComBoxValue(cb_GCoupledOutputShift, _extendProperty.GreenProperty.CoupledOutputShift);
            SetComBoxValue(cb_BCoupledOutputShift, _extendProperty.BlueProperty.CoupledOutputShift);
            //开路检测点调整
            SetComBoxValue(comboBox_ROpenTestPointAdjust, _extendProperty.RedProperty.OpenTestPointAdjust);
            SetComBoxValue(comboBox_GOpenTestPointAdjust, _extendProperty.GreenProperty.OpenTestPointAdjust);
            SetComBoxValue(comboBox_BOpenTestPointAdjust, _extendProperty.BlueProperty.OpenTestPointAdjust);
            //耦合优化，快速开启
            checkBox_RCouplingOptimizationEn.Checked = _extendProperty.RedProperty.CouplingOptimizationEn;
            checkBox_GCouplingOptimizationEn.Checked = _extendProperty.GreenProperty.CouplingOptimizationEn;
            checkBox_BCouplingOptimizationEn.Checked = _extendProperty.BlueProperty.CouplingOptimizationEn;
            //低灰脉宽补偿时间设置模式
            SetComBoxControlValue(comboBox_RLowGrayCompsentionTimeSettingMode, _extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode);
            // Position-based fields from here on use SetComBoxControlValue, matching their
            // SelectedIndex read-back.
            SetComBoxControlValue(comboBox_GLowGrayCompsentionTimeSettingMode, _extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode);
            SetComBoxControlValue(comboBox_BLowGrayCompsentionTimeSettingMode, _extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode);
            //耦合范围调整
            SetComBoxControlValue(comboBox_RCouplingRangeAdjust, _extendProperty.RedProperty.CouplingRangeAdjust);
            SetComBoxControlValue(comboBox_GCouplingRangeAdjust, _extendProperty.GreenProperty.CouplingRangeAdjust);
            SetComBoxControlValue(comboBox_BCouplingRangeAdjust, _extendProperty.BlueProperty.CouplingRangeAdjust);
            //预驱动使能
            checkBox_RPerDriverEnable.Checked = _extendProperty.RedProperty.PerDriverEnable;
            checkBox_GPerDriverEnable.Checked = _extendProperty.GreenProperty.PerDriverEnable;
            checkBox_BPerDriverEnable.Checked = _extendProperty.BlueProperty.PerDriverEnable;
            //开路保护使能
            checkBox_ROpenProtectEnable.Checked = _extendProperty.RedProperty.OpenProtectEnable;
            checkBox_GOpenProtectEnable.Checked = _extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_BOpenProtectEnable.Checked = _extendProperty.BlueProperty.OpenProtectEnable;
            //扫描模式
            SetComBoxValue(comboBox_RScanMode, _extendProperty.RedProperty.ScanMode);
            SetComBoxValue(comboBox_GScanMode, _extendProperty.GreenProperty.ScanMode);
            SetComBoxValue(comboBox_BScanMode, _extendProperty.BlueProperty.ScanMode);
            //低灰脉宽补偿
            SetNumericUpDownControlValue(numUpDown_RLowGrayPulseWidthComp, _extendProperty.RedProperty.LowGrayPulseWidthCompensation);
            SetNumericUpDownControlValue(numUpDown_GLowGrayPulseWidthComp, _extendProperty.GreenProperty.LowGrayPulseWidthCompensation);
            SetNumericUpDownControlValue(numUpDown_BLowGrayPulseWidthComp, _extendProperty.BlueProperty.LowGrayPulseWidthCompensation);
            //电流档位
            SetComBoxControlValue(comboBox_RCurrentGear, _extendProperty.RedProperty.CurrentGear);
            SetComBoxControlValue(comboBox_GCurrentGear, _extendProperty.GreenProperty.CurrentGear);
            SetComBoxControlValue(comboBox_BCurrentGear, _extendProperty.BlueProperty.CurrentGear);
            //低灰补偿强度
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength, _extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength, _extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength, _extendProperty.BlueProperty.LowGrayCompsentionStrength);
            //开路动态检测
            checkBox_ROpenDynamicTestEnable.Checked = _extendProperty.RedProperty.OpenDynamicTestEnable;
            checkBox_GOpenDynamicTestEnable.Checked = _extendProperty.GreenProperty.OpenDynamicTestEnable;
            checkBox_BOpenDynamicTestEnable.Checked = _extendProperty.BlueProperty.OpenDynamicTestEnable;
            //快速打开
            checkBox_RCurrentCompsentionEnabl.Checked = _extendProperty.RedProperty.CurrentCompsentionEnable;
            checkBox_GCurrentCompsentionEnabl.Checked = _extendProperty.GreenProperty.CurrentCompsentionEnable;
            checkBox_BCurrentCompsentionEnabl.Checked = _extendProperty.BlueProperty.CurrentCompsentionEnable;
            //恒流拐点
            SetComBoxValue(comboBox_RConstantCurrentInflectionPoint, _extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(comboBox_GConstantCurrentInflectionPoint, _extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(comboBox_BConstantCurrentInflectionPoint, _extendProperty.BlueProperty.ConstantCurrentInflectionPoint);
            //动态节能
            checkBox_RDynamicEnergySavingEn.Checked = _extendProperty.RedProperty.DynamicEnergySavingEn;
            checkBox_GDynamicEnergySavingEn.Checked = _extendProperty.GreenProperty.DynamicEnergySavingEn;
            checkBox_BDynamicEnergySavingEn.Checked = _extendProperty.BlueProperty.DynamicEnergySavingEn;
            //列消隐时长
            SetNumericUpDownControlValue(numericUpDown_RLineEliminationLength, _extendProperty.RedProperty.LineEliminationLength);
            SetNumericUpDownControlValue(numericUpDown_GLineEliminationLength, _extendProperty.GreenProperty.LineEliminationLength);
            SetNumericUpDownControlValue(numericUpDown_BLineEliminationLength, _extendProperty.BlueProperty.LineEliminationLength);
            //预驱动模式
            SetComBoxControlValue(comboBox_RPerDriverMode, _extendProperty.RedProperty.PerDriverMode);
            SetComBoxControlValue(comboBox_GPerDriverMode, _extendProperty.GreenProperty.PerDriverMode);
            SetComBoxControlValue(comboBox_BPerDriverMode, _extendProperty.BlueProperty.PerDriverMode);
            //SRAM读取时钟选择
            SetComBoxControlValue(comboBox_SRAMSelectClockR, _extendProperty.RedProperty.SRAMSelectClock);
            SetComBoxControlValue(comboBox_SRAMSelectClockG, _extendProperty.GreenProperty.SRAMSelectClock);
            SetComBoxControlValue(comboBox_SRAMSelectClockB, _extendProperty.BlueProperty.SRAMSelectClock);
            //预驱动时长
             SetNumericUpDownControlValue(numericUpDown_RPerDriverTimeSetting, _extendProperty.RedProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(numericUpDown_GPerDriverTimeSetting, _extendProperty.GreenProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(numericUpDown_BPerDriverTimeSetting, _extendProperty.BlueProperty.PerDriverTimeSetting);
            //开路检测阈值
            SetComBoxControlValue(comboBox_ROpentestThresholdValue, _extendProperty.RedProperty.OpentestThresholdValue);
            SetComBoxControlValue(comboBox_GOpentestThresholdValue, _extendProperty.GreenProperty.OpentestThresholdValue);
            SetComBoxControlValue(comboBox_BOpentestThresholdValue, _extendProperty.BlueProperty.OpentestThresholdValue);
            //电流补偿档位
            SetNumericUpDownControlValue(numericUpDown_RCurrentCompsentionGear, _extendProperty.RedProperty.CurrentCompsentionGear);
            SetNumericUpDownControlValue(numericUpDown_GCurrentCompsentionGear, _extendProperty.GreenProperty.CurrentCompsentionGear);
            SetNumericUpDownControlValue(numericUpDown_BCurrentCompsentionGear, _extendProperty.BlueProperty.CurrentCompsentionGear);
            //唤醒设置
            SetComBoxControlValue(cb_RWakeUpSet, _extendProperty.RedProperty.WakeUpSettings);
            SetComBoxControlValue(cb_GWakeUpSet, _extendProperty.GreenProperty.WakeUpSettings);
            SetComBoxControlValue(cb_BWakeUpSet, _extendProperty.BlueProperty.WakeUpSettings);
            //电流增益
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        #endregion

        #region 增益UI

        /// <summary>
        /// GainStepInfo is assigned before the gains are set, so the gain control receives the step
        /// information before the values. Load calls this after UpdateOrdinaryUI, which had already
        /// set the gains without it.
        /// </summary>
        private void InitCurrentGain()
        {
            //增益
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        #endregion
        #region 界面初始化
        /// <summary>
        /// Shows one panel and labels the mode button for it. With enable true the expert panel is
        /// shown, and on a button click the normal panel's values are first saved into the working
        /// copy and pushed into the register editors. With enable false the expert panel is hidden,
        /// and on a click the register editors are read first. The normal panel is then refreshed
        /// from the working copy in every case, and the mode flag is stored last.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Returns before touching _isInitUI or the panels when either property object is
            // missing.
            if (_scanBdProp == null || _extendProperty == null)
                return;
            // Raised while the button text is set below, so that crystalBt_expert_TextChanged
            // leaves that text alone.
            _isInitUI = true;
            string str = string.Empty;
            if (enable)
            {

                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out str))//常规模式
                {
                    str = "普通模式";
                }
                //普通切换为高级
                crystalButton_Advance.Text = str;
                panel_Expert.Visible = true;
                //将界面数据拿到
                if (_isClick)
                {
                    // Ordinary values go into the working copy first so that UpdateAdvancedUI
                    // packs them into the editors. With the two calls reversed, the editors would
                    // show the groups from before the edit.
                    GetOrdinaryFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }

            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))//高级模式
                {
                    str = "高级模式";
                }
                panel_Expert.Visible = false;
                //高级切换为普通
                crystalButton_Advance.Text = str;
                //更新参数
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                // Runs even without a click, so the initial Load call in normal mode also fills
                // the panel.
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            // The mode flag is flipped before EnabledControl so that it receives the new mode, and
            // _isClick makes that call move values out of the panel being left.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// Relabels the mode button when its text changes from outside EnabledControl, for example
        /// through a language update, choosing the label from which panel is visible. Setting Text
        /// here raises this event again, but the second pass computes the same text, and WinForms
        /// raises no TextChanged for an unchanged text, so it stops there.
        /// </summary>
        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string str = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))//常规模式
                    {
                        str = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))//高级模式
                    {
                        str = "高级模式";
                    }
                }
                crystalButton_Advance.Text = str;
            }
        }
        #endregion
        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. Any answer other than OK leaves both the working copy
            // and the panels unchanged.
            string str = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm,
                str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                // Register defaults are applied, then the board-derived fields are written again
                // so they match the board settings after the reset.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // As in SaveDataParam, the board property takes the working copy itself before the
                // visible panel is refreshed.
                _scanBdProp.ChipPropey = _extendProperty;
                //将配置信息切换到配置信息后再保存
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD955ARGBVExtendProperty);
                // Only the visible panel is refreshed from the defaults, and the mode flag is set
                // to match it.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }

        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalBt_SendData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        private void SendExtendData()
        {
            // Saves first so the bytes reflect the active panel's controls. It then lays the seven
            // groups end to end: group n starts at offset 8 × (n − 1), so the seventh fills bytes
            // 48 to 55 of the 56-byte block. Each group is taken as 8 bytes; a longer group would
            // be partly overwritten by the next, and a seventh group longer than 8 makes CopyTo
            // throw.
            SaveDataParam();
            byte[] bytes = new byte[56];
            _extendProperty.GetFirstGroupBytes().CopyTo(bytes, 0);
            _extendProperty.GetSecondGroupBytes().CopyTo(bytes, 8);
            _extendProperty.GetThirdGroupBytes().CopyTo(bytes, 16);
            _extendProperty.GetFourthGroupBytes().CopyTo(bytes, 24);
            _extendProperty.GetFifthGroupBytes().CopyTo(bytes, 32);
            _extendProperty.GetSixthGroupBytes().CopyTo(bytes, 40);
            _extendProperty.GetSeventhGroupBytes().CopyTo(bytes, 48);

            // Broadcasts to every sender, port and scan board address with the simple-command
            // timeout. The request returns at once, and the outcome arrives in
            // CompleteRequestSendExtendData, which checks for the tag string given here.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterFor2200(
               this.SelectedPortName,
               SystemAddress.SENDER_BROADCAST_ADDRESS,
               SystemAddress.PORT_BROADCAST_ADDRESS,
               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               "SetConfigRegisterFor2200", false, bytes,
               null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// When called off the UI thread, it re-invokes itself through the synchronous Invoke, so
        /// the message boxes always open on the UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                // Success needs all three conditions: ack code 0, communication result OK and
                // package result ok. The success message appears only for a request tagged
                // SetConfigRegisterFor2200, while the failure message is shown for any tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK &&
                    e.Request.PackResult == PackageResults.ok)//判断是否发送成功
                {
                    if (e.Request.Tag == ("SetConfigRegisterFor2200"))
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        str,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))//失败
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str,
                        "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler cp = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(cp, new object[] { sender, e });
            }
        }

        #region 开路检测清零
        /// <summary>
        /// 开路检测清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_OpenTestToZero_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 0x55 when checked and 0x00 when unchecked to the same address. Each toggle
            // blocks the UI thread until the reply arrives or 5 seconds pass.
            if (checkBox_OpenTestToZero.Checked)
            {
                SendSynchronizeCmd(0x02000168, new byte[] { 0x55 });
            }
            else
            {
                SendSynchronizeCmd(0x02000168, new byte[] { 0x00 });
            }
        }
        /// <summary>
        /// 芯片开路检测清零
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Turns an asynchronous write into a blocking call: the completion delegate records
            // the result in the captured isSuccess and signals arEvent, while this thread waits.
            // The 32-bit address is split into two 16-bit halves, so 0x02000168 goes out as 0x0200
            // and 0x0168. Returns false when the request cannot be queued, when no reply comes
            // within 5000 ms, or when the reply fails any of the three checks.
            bool isSuccess = false;
            AutoResetEvent arEvent = new AutoResetEvent(false);
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 254,
                SystemAddress.SENDER_BROADCAST_ADDRESS, 1,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)(address), 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null,
                false, data, data.Length,
                null,
                delegate(object sender, CompletePackageRequestEventArgs obj)
                {
                    isSuccess = false;
                    if (obj.Request.AckCode == 0
                             && obj.Request.CommResult == CommResults.OK
                             && obj.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    // A late reply can arrive after the wait has timed out and the event has been
                    // closed. Set then throws ObjectDisposedException, which is swallowed so the
                    // late completion has no effect.
                    try
                    {
                        arEvent.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                });
            if (!ServerProxy.SendRequestWriteData(request))
            {
                arEvent.Close();
                return false;
            }
            if (!arEvent.WaitOne(5000))
            {
                arEvent.Close();
                return false;
            }
            // The event is closed on every exit path, and the late-reply case is handled by the
            // catch in the delegate.
            arEvent.Close();
            return isSuccess;
        }
        #endregion
    }
}
