/*
 * Provides the WinForms editor for a CFD555B chip's extended register settings on a scan board. It
 * has an ordinary panel with one control per color and an advanced panel of six raw register rows.
 * Assigning ScanBdProp clones the board's chip property into a working copy. Every load, mode
 * switch and default reset works on that copy, and SaveDataParam writes it back into the board's
 * property with CopyTo. Sending first saves, then posts the register bytes through an asynchronous
 * command that broadcasts to all receiver cards; the open-circuit auto-recover checkbox sends its
 * own single byte as soon as it is toggled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_CFD555BExtend : UC_ChipExtendBase, IChipGroupMember
    {
        /// <summary>
        /// Working copy of the board's chip property, cloned in the ScanBdProp setter; all UI reads
        /// and writes go here until SaveDataParam copies it back.
        /// </summary>
        private ChipCFD555BRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Set only by the mode button so EnabledControl knows to read the panel being left before
        /// showing the other one.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// True while EnabledControl sets the mode button text, so crystalBt_expert_TextChanged
        /// leaves that text alone.
        /// </summary>
        private bool _isInitUI;
        /// <summary>
        /// True while UpdateOrdinaryUI sets the auto-recover checkbox, so its CheckedChanged
        /// handler does not send to hardware.
        /// </summary>
        private bool _isUpdatingUI;
        /// <summary>
        /// Board whose chip property is edited; its scan type, subfields, gray depth and PLL fields
        /// override the working copy wherever they are re-applied.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        ///     扫描
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            // Must be assigned before the control loads, since Load and InitCurrentGain
            // dereference the working copy created here without a null check.
            set
            {
                _scanBdProp = value;
                // Edits go to a clone, so the board's own ChipPropey changes only when
                // SaveDataParam copies back. The explicit cast throws InvalidCastException if the
                // board holds another property type.
                _extendProperty=(ChipCFD555BRGBVExtendProperty)((ChipCFD555BRGBVExtendProperty) value.ChipPropey).Clone();
                // These three fields are forced to the board's current values whatever the stored
                // property held; the PLL fields are synced later, in UpdateAdvancedUI and
                // SaveDataParam.
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            }
        }

        /// <summary>
        /// Register rows in group order, used by UpdateAdvancedUI; GetAdvancedFromUI names
        /// ChipExtReg1 to ChipExtReg6 directly, so both orders must stay the same.
        /// </summary>
        private readonly List<UC_ChipExtendReg> RegUIRow;

        public UC_CFD555BExtend()
        {
            InitializeComponent();
            // This fixed type is what the IChipGroupMember.ChipType view returns.
            ChipType = ChipType.CFD555B;
            // Position in this list is the register group index: row i shows the bytes starting at
            // offset i*8 of the special group image.
            RegUIRow = new List<UC_ChipExtendReg>(new[] {ChipExtReg1, ChipExtReg2, ChipExtReg3, ChipExtReg4, ChipExtReg5, ChipExtReg6});
        }

        /// <summary>
        /// Order matters. InitialComboxItems must fill the lists before UpdateOrdinaryUI sets
        /// SelectedIndex. EnabledControl runs last with _isClick false, so it only shows the stored
        /// mode and refreshes that panel, reading neither panel back.
        /// </summary>
        private void UC_CFD555AExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            InitialComboxItems();
            UpdateAdvancedUI(_extendProperty);
            UpdateOrdinaryUI(_extendProperty);
            // Re-applies the gains once GainStepInfo is set, because UpdateOrdinaryUI already
            // pushed them to the gain control before it had the step info.
            InitCurrentGain();
            EnabledControl(_extendProperty.IsAdvancedMode);

            // The low-gray-add controls are shown only when the first entry of the ordered group
            // strategy carries the value "CFD535A". Their values are still loaded and saved while
            // hidden.
            bool isCFD53554 = ChipCFD555BCore.GetChipGroupStrategy(322).Order<IChipGroupMember, string>(this, EnumBehaviourType.ComStrategy).FirstOrDefault().Value == "CFD535A";

            checkBox_lowGrayAddR.Visible = isCFD53554;
            label_lowGrayAdd.Visible = isCFD53554;
            checkBox_lowGrayAddG.Visible = isCFD53554;
            checkBox_lowGrayAdB.Visible = isCFD53554;

            // The designer places panel_Expert beside panel_Normal at x 700. Moving it onto
            // panel_Normal's spot and narrowing the control to 712 makes the panels overlap.
            // panel_Expert was added to Controls first, so it sits in front, and its Visible flag
            // alone decides which panel the user sees.
            panel_Expert.Location = panel_Normal.Location;
            Size = new System.Drawing.Size(712, Size.Height);
        }

        /// <summary>
        /// Reads only the panel of the current mode; edits left in the hidden panel are lost unless
        /// EnabledControl read them during a switch.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }
            // Board values are applied after the UI read, so any value the read set for these
            // fields is replaced by the board's own.
            _extendProperty.SubField = (byte) _scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // PLL settings come from the board's stored property, not from the working copy or the
            // UI.
            _extendProperty.PLLFreqDivision = ((ChipCFD555BRGBVExtendProperty) _scanBdProp.ChipPropey).PLLFreqDivision;
            _extendProperty.PLLFreqDoubling = ((ChipCFD555BRGBVExtendProperty)_scanBdProp.ChipPropey).PLLFreqDoubling;

            // Pushes the working copy into the board's own property object; the clone stays in use
            // as the working copy afterwards.
            _extendProperty.CopyTo(
                ((ChipCFD555BRGBVExtendProperty) ScanBdProp.ChipPropey));
        }

        /// <summary>
        /// StrRegList needs at least six entries, or the indexing below throws. The names set here
        /// replace the designer's fixed group titles.
        /// </summary>
        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg6.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
            ChipExtReg5.RegName = StrRegList[4];
            ChipExtReg6.RegName = StrRegList[5];
        }

        /// <summary>
        /// Labels 0 to 7 map to the 3-bit value with its bits reversed: label 1 (001) stores 4
        /// (100), label 3 (011) stores 6 (110), and 0 and 7 are unchanged.
        /// </summary>
        private List<ComboBoxDataSet> InitLineBlankStrength()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0", 0),
                new ComboBoxDataSet("1", 4),
                new ComboBoxDataSet("2", 2),
                new ComboBoxDataSet("3", 6),
                new ComboBoxDataSet("4", 1),
                new ComboBoxDataSet("5", 5),
                new ComboBoxDataSet("6", 3),
                new ComboBoxDataSet("7", 7)
            };
        }

        /// <summary>
        /// Each label comes from the language table when its key resolves, otherwise from the
        /// built-in Chinese text; the first item stores 0 and the second 1.
        /// </summary>
        private List<ComboBoxDataSet> InitOutputResponse()
        {
            List<ComboBoxDataSet> arrList = new List<ComboBoxDataSet>();
            string tmpStr = string.Empty;
            if (!CustomTransform.GetLanguageString("slow", LanguageTable, out tmpStr))
            {
                tmpStr = "慢";
            }
            arrList.Add(new ComboBoxDataSet(tmpStr, 0));
            if (!CustomTransform.GetLanguageString("fast", LanguageTable, out tmpStr))
            {
                tmpStr = "快";
            }
            arrList.Add(new ComboBoxDataSet(tmpStr, 1));
            return arrList;
        }

        /// <summary>
        /// Each label equals 2^value − 1: value 2 shows "3" and value 3 shows "7".
        /// </summary>
        public List<ComboBoxDataSet> InitCoupledOutputShift()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0", 0),
                new ComboBoxDataSet("1", 1),
                new ComboBoxDataSet("3", 2),
                new ComboBoxDataSet("7", 3),
            };
        }

        /// <summary>
        /// Same lookup-with-fallback pattern as InitOutputResponse; the first item stores 0 and the
        /// second 1.
        /// </summary>
        private List<ComboBoxDataSet> InitOpenTestPointAdjust()
        {
            List<ComboBoxDataSet> arrList = new List<ComboBoxDataSet>();
            string tmpStr = string.Empty;
            if (!CustomTransform.GetLanguageString("long", LanguageTable, out tmpStr))
            {
                tmpStr = "长";
            }
            arrList.Add(new ComboBoxDataSet(tmpStr, 0));
            if (!CustomTransform.GetLanguageString("short", LanguageTable, out tmpStr))
            {
                tmpStr = "短";
            }
            arrList.Add(new ComboBoxDataSet(tmpStr, 1));
            return arrList;
        }

        /// <summary>
        /// List position and stored value differ here: the first item stores 1 and the second 0, so
        /// a caller must use the data-set value, not SelectedIndex.
        /// </summary>
        private List<ComboBoxDataSet> InitScanMode()
        {
            List<ComboBoxDataSet> arrList = new List<ComboBoxDataSet>();
            string tmpStr = string.Empty;
            if (!CustomTransform.GetLanguageString("OddEvenScan", LanguageTable, out tmpStr))
            {
                tmpStr = "奇偶扫";
            }
            arrList.Add(new ComboBoxDataSet(tmpStr, 1));
            // The regular-scan label reuses the tab page's language key.
            if (!CustomTransform.GetLanguageString("tabPage_Common", LanguageTable, out tmpStr))
            {
                tmpStr = "常规";
            }
            arrList.Add(new ComboBoxDataSet(tmpStr, 0));
            return arrList;
        }

        /// <summary>
        /// Voltages run 0.5, 0.4, 0.3, 0.2 V in list order, but the stored codes are 0, 2, 1, 3;
        /// InflectionPointCode reproduces these codes from the list position.
        /// </summary>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0.5V", 0),
                new ComboBoxDataSet("0.4V", 2),
                new ComboBoxDataSet("0.3V", 1),
                new ComboBoxDataSet("0.2V", 3),
            };
        }

        /// <summary>
        /// Maps a list position to its stored value and back: positions 1 and 2 trade places.
        /// </summary>
        private static byte InflectionPointCode(int value)
        {
            // The swap undoes itself, so one call serves both directions: index 1 gives code 2,
            // code 2 gives index 1, and 0 and 3 pass through unchanged.
            return (byte)(value == 1 ? 2 : value == 2 ? 1 : value);
        }

        /// <summary>
        /// Items are added at load time. Item i shows the text i+1, so choosing "1" stores 0 in the
        /// gear and pre-driver mode properties.
        /// </summary>
        private void InitialComboxItems()
        {
            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();
            // Four current gears, stored as indexes 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                int k = i + 1;
                comboBox_RCurrentGear.Items.Add(k.ToString());
                comboBox_GCurrentGear.Items.Add(k.ToString());
                comboBox_BCurrentGear.Items.Add(k.ToString());
            }

            // Each combo gets its own list instance. Combos bound to one shared list share a
            // single currency position in WinForms, so picking a value in one would change the
            // others.
            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();

            // The properties later map SelectedIndex to the ComboBoxDataSet value. Choosing
            // "0.4V" therefore stores 2, the value held in its data set.
            comboBox_RConstantCurrentInflectionPoint.DisplayMember =
                comboBox_GConstantCurrentInflectionPoint.DisplayMember =
                    comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";

            comboBox_RPerDriverMode.Items.Clear();
            comboBox_GPerDriverMode.Items.Clear();
            comboBox_BPerDriverMode.Items.Clear();

            // Two pre-driver modes, stored as indexes 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                int k = i + 1;
                comboBox_RPerDriverMode.Items.Add(k.ToString());
                comboBox_GPerDriverMode.Items.Add(k.ToString());
                comboBox_BPerDriverMode.Items.Add(k.ToString());
            }

        }

        /// <summary>
        /// Starts from the copy's current byte image, so any bytes the rows do not cover keep their
        /// values. FromSpecialGroupBytes then loads the patched image back into the copy.
        /// </summary>
        private void GetAdvancedFromUI(ChipCFD555BRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }
            byte[] tmpByte = extendProperty.GetSpecialGroupBytes();
            byte[][] group = new byte[6][];
            group[0] = ChipExtReg1.GetRegValue();
            group[1] = ChipExtReg2.GetRegValue();
            group[2] = ChipExtReg3.GetRegValue();
            group[3] = ChipExtReg4.GetRegValue();
            group[4] = ChipExtReg5.GetRegValue();
            group[5] = ChipExtReg6.GetRegValue();
            for (int i = 0; i < group.Length; i++)
            {
                // Group i lands at offset i*8; for example group 3 starts at byte 24. If a row
                // returns six bytes, as UpdateAdvancedUI feeds it, bytes 6 and 7 of each 8-byte
                // slot stay as read. CopyTo throws if the image is too short for a row at its
                // offset.
                group[i].CopyTo(tmpByte, i * 8);
            }

            extendProperty.FromSpecialGroupBytes(tmpByte);
            
        }

        /// <summary>更新UI控件值</summary>
        private void UpdateAdvancedUI(ChipCFD555BRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }
            // The copy is synced with the board's scan and PLL settings before its byte image is
            // taken for display.
            extendProperty.SubField = (byte) _scanBdProp.SubFields;
            extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            extendProperty.PLLFreqDivision = ((ChipCFD555BRGBVExtendProperty)_scanBdProp.ChipPropey).PLLFreqDivision;
            extendProperty.PLLFreqDoubling = ((ChipCFD555BRGBVExtendProperty)_scanBdProp.ChipPropey).PLLFreqDoubling;

            var specialGroupBytes = extendProperty.GetSpecialGroupBytes();
            for (int i = 0; i < 6; i++)
            {
                // Row i shows bytes i*8 to i*8+5: row 0 gets bytes 0 to 5, and row 5 gets bytes 40
                // to 45. Skip and Take return fewer bytes rather than throwing if the image is
                // short.
                RegUIRow[i].UpdataRegValue(specialGroupBytes.Skip(i * 8).Take(6).ToArray());
            }
        }

        /// <summary>
        /// Copies each R, G and B control into the matching color sub-property. Numeric values are
        /// truncated to byte; the designer maxima of 3, 7 or 15 keep them within range.
        /// </summary>
        private void GetOrdinaryFromUI(ChipCFD555BRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }
            extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;

            extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;

            extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;

            extendProperty.RedProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelR.Value;
            extendProperty.GreenProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelG.Value;
            extendProperty.BlueProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelB.Value;
            extendProperty.RedProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelR.Value;
            extendProperty.GreenProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelG.Value;
            extendProperty.BlueProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelB.Value;
            extendProperty.RedProperty.ColumnBlankingInterval = (byte)numericUpDown_LIER.Value;
            extendProperty.GreenProperty.ColumnBlankingInterval = (byte)numericUpDown_LIEG.Value;
            extendProperty.BlueProperty.ColumnBlankingInterval = (byte)numericUpDown_LIEB.Value;

            // These combos hold the items "0" and "1", so SelectedIndex is the stored value.
            extendProperty.RedProperty.CoupledBlankingMode = (byte)comboBox_CoupledBlankingModeR.SelectedIndex;
            extendProperty.GreenProperty.CoupledBlankingMode = (byte)comboBox_CoupledBlankingModeG.SelectedIndex;
            extendProperty.BlueProperty.CoupledBlankingMode = (byte)comboBox_CoupledBlankingModeB.SelectedIndex;
            extendProperty.RedProperty.LineBreakBlankingMode = (byte)comboBox_LineBreakBlankingModeR.SelectedIndex;
            extendProperty.GreenProperty.LineBreakBlankingMode = (byte)comboBox_LineBreakBlankingModeG.SelectedIndex;
            extendProperty.BlueProperty.LineBreakBlankingMode = (byte)comboBox_LineBreakBlankingModeB.SelectedIndex;

            extendProperty.RedProperty.OpenProtectEnable = checkBox_ROpenProtectEnable.Checked;
            extendProperty.GreenProperty.OpenProtectEnable = checkBox_GOpenProtectEnable.Checked;
            extendProperty.BlueProperty.OpenProtectEnable = checkBox_BOpenProtectEnable.Checked;

            extendProperty.RedProperty.OpenCircuitDetectionSuspends = checkBox_OpenCircuitDetectionSuspendsR.Checked;
            extendProperty.GreenProperty.OpenCircuitDetectionSuspends = checkBox_OpenCircuitDetectionSuspendsG.Checked;
            extendProperty.BlueProperty.OpenCircuitDetectionSuspends = checkBox_OpenCircuitDetectionSuspendsB.Checked;

            extendProperty.RedProperty.CurrentGear = (byte)comboBox_RCurrentGear.SelectedIndex;
            extendProperty.GreenProperty.CurrentGear = (byte)comboBox_GCurrentGear.SelectedIndex;
            extendProperty.BlueProperty.CurrentGear = (byte)comboBox_BCurrentGear.SelectedIndex;

            // List position goes through the 1↔2 swap; choosing "0.3V" at index 2 stores 1.
            extendProperty.RedProperty.ConstantCurrentInflectionPoint = InflectionPointCode(comboBox_RConstantCurrentInflectionPoint.SelectedIndex);
            extendProperty.GreenProperty.ConstantCurrentInflectionPoint = InflectionPointCode(comboBox_GConstantCurrentInflectionPoint.SelectedIndex);
            extendProperty.BlueProperty.ConstantCurrentInflectionPoint = InflectionPointCode(comboBox_BConstantCurrentInflectionPoint.SelectedIndex);

            // Detection voltage stores the index of the items 0.2, 0.4, 0.6 and 1.6, not the
            // voltage itself.
            extendProperty.RedProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageR.SelectedIndex;
            extendProperty.GreenProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageG.SelectedIndex;
            extendProperty.BlueProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageB.SelectedIndex;

            extendProperty.RedProperty.PreDriverStrength = (byte)numericUpDown_PreDriverStrengthR.Value;
            extendProperty.GreenProperty.PreDriverStrength = (byte)numericUpDown_PreDriverStrengthG.Value;
            extendProperty.BlueProperty.PreDriverStrength = (byte)numericUpDown_PreDriverStrengthB.Value;

            extendProperty.RedProperty.PreDriverMode = (byte)comboBox_RPerDriverMode.SelectedIndex;
            extendProperty.GreenProperty.PreDriverMode = (byte)comboBox_GPerDriverMode.SelectedIndex;
            extendProperty.BlueProperty.PreDriverMode = (byte)comboBox_BPerDriverMode.SelectedIndex;

            extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_RLowGrayCompsentionStrength.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_GLowGrayCompsentionStrength.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_BLowGrayCompsentionStrength.Value;

            extendProperty.RedProperty.LowGrayCompsentionMode = (byte)numericUpDown_LowGrayCompsentionModeR.Value;
            extendProperty.GreenProperty.LowGrayCompsentionMode = (byte)numericUpDown_LowGrayCompsentionModeG.Value;
            extendProperty.BlueProperty.LowGrayCompsentionMode = (byte)numericUpDown_LowGrayCompsentionModeB.Value;

            extendProperty.RedProperty.DynamicEnergySavingEn1 = checkBox_RDynamicEnergySavingEn.Checked;
            extendProperty.GreenProperty.DynamicEnergySavingEn1 = checkBox_GDynamicEnergySavingEn.Checked;
            extendProperty.BlueProperty.DynamicEnergySavingEn1 = checkBox_BDynamicEnergySavingEn.Checked;

            extendProperty.RedProperty.LineBlankEnhanceModeEn = checkBox_RLineBlankEnhanceModeEn.Checked;
            extendProperty.GreenProperty.LineBlankEnhanceModeEn = checkBox_GLineBlankEnhanceModeEn.Checked;
            extendProperty.BlueProperty.LineBlankEnhanceModeEn = checkBox_BLineBlankEnhanceModeEn.Checked;

            extendProperty.RedProperty.ParityScanningEnable = checkBox_ParityScanningEnableR.Checked;
            extendProperty.GreenProperty.ParityScanningEnable = checkBox_ParityScanningEnableG.Checked;
            extendProperty.BlueProperty.ParityScanningEnable = checkBox_ParityScanningEnableB.Checked;

            extendProperty.RedProperty.CouplingOptimizationSetting = (byte)numericUpDown_CouplingOptimizationSettingR.Value;
            extendProperty.GreenProperty.CouplingOptimizationSetting = (byte)numericUpDown_CouplingOptimizationSettingG.Value;
            extendProperty.BlueProperty.CouplingOptimizationSetting = (byte)numericUpDown_CouplingOptimizationSettingB.Value;

            extendProperty.RedProperty.AshCompensationSetting1 = (byte)numericUpDown_AshCompensationSettingR.Value;
            extendProperty.GreenProperty.AshCompensationSetting1 = (byte)numericUpDown_AshCompensationSettingG.Value;
            extendProperty.BlueProperty.AshCompensationSetting1 = (byte)numericUpDown_AshCompensationSettingB.Value;

            extendProperty.RedProperty.LowGrayModeEn = checkBox_lowGrayAddR.Checked;
            extendProperty.GreenProperty.LowGrayModeEn = checkBox_lowGrayAddG.Checked;
            extendProperty.BlueProperty.LowGrayModeEn = checkBox_lowGrayAdB.Checked;

            extendProperty.RedProperty.AshCompensationSetting2 = (byte)numericUpDown_AshCompensationSettingR1.Value;
            extendProperty.GreenProperty.AshCompensationSetting2 = (byte)numericUpDown_AshCompensationSettingG1.Value;
            extendProperty.BlueProperty.AshCompensationSetting2 = (byte)numericUpDown_AshCompensationSettingB1.Value;

            // One checkbox drives the auto-recover flag of all three colors.
            extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnable = checkBox_OpenTestToZeroers.Checked;
            extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnable = checkBox_OpenTestToZeroers.Checked;
            extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnable = checkBox_OpenTestToZeroers.Checked;

            // The numericUpDown6 row feeds the LevMode field, and the PerDriverTimeSetting row
            // feeds the Lev field just below.
            extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLevMode = (byte)numericUpDown6.Value;
            extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLevMode = (byte)numericUpDown6G.Value;
            extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLevMode = (byte)numericUpDown6B.Value;

            extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLev = (byte)numericUpDown_RPerDriverTimeSetting.Value;
            extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLev = (byte)numericUpDown_GPerDriverTimeSetting.Value;
            extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLev = (byte)numericUpDown_BPerDriverTimeSetting.Value;

            int redGain, greenGain, blueGain;
            // The gain control returns all three color gains as out values, stored on the copy
            // rather than on a color sub-property.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            extendProperty.RedGain = redGain;
            extendProperty.GreenGain = greenGain;
            extendProperty.BlueGain = blueGain;
        }

        ///// <summary>
        ///// 刷新界面
        ///// </summary>
        private void UpdateOrdinaryUI(ChipCFD555BRGBVExtendProperty extendProperty)
        {
            // Same guard as the other three transfer methods: a missing copy or any missing color
            // leaves the UI unchanged.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, extendProperty.BlueProperty.LowAshEnhanceUniformity);

            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelR, extendProperty.RedProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelG, extendProperty.GreenProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelB, extendProperty.BlueProperty.ChangeLineBlankingLevel);

            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelR, extendProperty.RedProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelG, extendProperty.GreenProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelB, extendProperty.BlueProperty.CouplingBlankingLevel);

            SetNumericUpDownControlValue(numericUpDown_LIER, extendProperty.RedProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(numericUpDown_LIEG, extendProperty.GreenProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(numericUpDown_LIEB, extendProperty.BlueProperty.ColumnBlankingInterval);

            // Each SelectedIndex must be within the items present, two for the blanking modes, or
            // WinForms throws ArgumentOutOfRangeException.
            comboBox_CoupledBlankingModeR.SelectedIndex = extendProperty.RedProperty.CoupledBlankingMode;
            comboBox_CoupledBlankingModeG.SelectedIndex = extendProperty.GreenProperty.CoupledBlankingMode;
            comboBox_CoupledBlankingModeB.SelectedIndex = extendProperty.BlueProperty.CoupledBlankingMode;

            comboBox_LineBreakBlankingModeR.SelectedIndex = extendProperty.RedProperty.LineBreakBlankingMode;
            comboBox_LineBreakBlankingModeG.SelectedIndex = extendProperty.GreenProperty.LineBreakBlankingMode;
            comboBox_LineBreakBlankingModeB.SelectedIndex = extendProperty.BlueProperty.LineBreakBlankingMode;

            checkBox_ROpenProtectEnable.Checked = extendProperty.RedProperty.OpenProtectEnable;
            checkBox_GOpenProtectEnable.Checked = extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_BOpenProtectEnable.Checked = extendProperty.BlueProperty.OpenProtectEnable;

            checkBox_OpenCircuitDetectionSuspendsR.Checked = extendProperty.RedProperty.OpenCircuitDetectionSuspends;
            checkBox_OpenCircuitDetectionSuspendsG.Checked = extendProperty.GreenProperty.OpenCircuitDetectionSuspends;
            checkBox_OpenCircuitDetectionSuspendsB.Checked = extendProperty.BlueProperty.OpenCircuitDetectionSuspends;

            // Gear codes 0 to 3, inflection codes 0 to 3, detection voltages 0 to 3 and pre-driver
            // modes 0 to 1 must match the item counts filled earlier.
            comboBox_RCurrentGear.SelectedIndex = extendProperty.RedProperty.CurrentGear;
            comboBox_GCurrentGear.SelectedIndex = extendProperty.GreenProperty.CurrentGear;
            comboBox_BCurrentGear.SelectedIndex = extendProperty.BlueProperty.CurrentGear;

            // Stored code goes back through the same swap; code 2 selects "0.4V" at index 1.
            comboBox_RConstantCurrentInflectionPoint.SelectedIndex = InflectionPointCode(extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            comboBox_GConstantCurrentInflectionPoint.SelectedIndex = InflectionPointCode(extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            comboBox_BConstantCurrentInflectionPoint.SelectedIndex = InflectionPointCode(extendProperty.BlueProperty.ConstantCurrentInflectionPoint);

            comboBox_OpenDetectionVoltageR.SelectedIndex =extendProperty.RedProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageG.SelectedIndex = extendProperty.GreenProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageB.SelectedIndex = extendProperty.BlueProperty.OpenDetectionVoltage;

            SetNumericUpDownControlValue(numericUpDown_PreDriverStrengthR, extendProperty.RedProperty.PreDriverStrength);
            SetNumericUpDownControlValue(numericUpDown_PreDriverStrengthG, extendProperty.GreenProperty.PreDriverStrength);
            SetNumericUpDownControlValue(numericUpDown_PreDriverStrengthB, extendProperty.BlueProperty.PreDriverStrength);

            comboBox_RPerDriverMode.SelectedIndex = extendProperty.RedProperty.PreDriverMode;
            comboBox_GPerDriverMode.SelectedIndex = extendProperty.GreenProperty.PreDriverMode;
            comboBox_BPerDriverMode.SelectedIndex = extendProperty.BlueProperty.PreDriverMode;

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength, extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength, extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength, extendProperty.BlueProperty.LowGrayCompsentionStrength);

            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeR, extendProperty.RedProperty.LowGrayCompsentionMode);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeG, extendProperty.GreenProperty.LowGrayCompsentionMode);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeB, extendProperty.BlueProperty.LowGrayCompsentionMode);

            checkBox_RDynamicEnergySavingEn.Checked = extendProperty.RedProperty.DynamicEnergySavingEn1;
            checkBox_GDynamicEnergySavingEn.Checked = extendProperty.GreenProperty.DynamicEnergySavingEn1;
            checkBox_BDynamicEnergySavingEn.Checked = extendProperty.BlueProperty.DynamicEnergySavingEn1;

            checkBox_RLineBlankEnhanceModeEn.Checked = extendProperty.RedProperty.LineBlankEnhanceModeEn;
            checkBox_GLineBlankEnhanceModeEn.Checked = extendProperty.GreenProperty.LineBlankEnhanceModeEn;
            checkBox_BLineBlankEnhanceModeEn.Checked = extendProperty.BlueProperty.LineBlankEnhanceModeEn;

            checkBox_ParityScanningEnableR.Checked = extendProperty.RedProperty.ParityScanningEnable;
            checkBox_ParityScanningEnableG.Checked = extendProperty.GreenProperty.ParityScanningEnable;
            checkBox_ParityScanningEnableB.Checked = extendProperty.BlueProperty.ParityScanningEnable;

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationSettingR, extendProperty.RedProperty.CouplingOptimizationSetting);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationSettingG, extendProperty.GreenProperty.CouplingOptimizationSetting);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationSettingB, extendProperty.BlueProperty.CouplingOptimizationSetting);

            SetNumericUpDownControlValue(numericUpDown_AshCompensationSettingR, extendProperty.RedProperty.AshCompensationSetting1);
            SetNumericUpDownControlValue(numericUpDown_AshCompensationSettingG, extendProperty.GreenProperty.AshCompensationSetting1);
            SetNumericUpDownControlValue(numericUpDown_AshCompensationSettingB, extendProperty.BlueProperty.AshCompensationSetting1);

            checkBox_lowGrayAddR.Checked = extendProperty.RedProperty.LowGrayModeEn;
            checkBox_lowGrayAddG.Checked = extendProperty.GreenProperty.LowGrayModeEn;
            checkBox_lowGrayAdB.Checked = extendProperty.BlueProperty.LowGrayModeEn;

            SetNumericUpDownControlValue(numericUpDown_AshCompensationSettingR1, extendProperty.RedProperty.AshCompensationSetting2);
            SetNumericUpDownControlValue(numericUpDown_AshCompensationSettingG1, extendProperty.GreenProperty.AshCompensationSetting2);
            SetNumericUpDownControlValue(numericUpDown_AshCompensationSettingB1, extendProperty.BlueProperty.AshCompensationSetting2);

            SetNumericUpDownControlValue(numericUpDown6, extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLevMode);
            SetNumericUpDownControlValue(numericUpDown6G, extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLevMode);
            SetNumericUpDownControlValue(numericUpDown6B, extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLevMode);

            SetNumericUpDownControlValue(numericUpDown_RPerDriverTimeSetting, extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLev);
            SetNumericUpDownControlValue(numericUpDown_GPerDriverTimeSetting, extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLev);
            SetNumericUpDownControlValue(numericUpDown_BPerDriverTimeSetting, extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLev);
            // Setting Checked from code raises CheckedChanged when the value differs. That handler
            // skips the hardware send while _isUpdatingUI is set.
            _isUpdatingUI = true;
            // The same checkbox is set three times in a row, so it ends on the Blue value.
            checkBox_OpenTestToZeroers.Checked = extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnable;
            checkBox_OpenTestToZeroers.Checked = extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnable;
            checkBox_OpenTestToZeroers.Checked = extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnable;
            _isUpdatingUI = false;
            
            // Gains are pushed last; during Load, InitCurrentGain pushes them again after the step
            // info is set.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain,
                extendProperty.BlueGain);
        }

        private void InitCurrentGain()
        {
            // Step info is assigned before the gains, so the control already has it when
            // SetCurrentGain runs.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain,
                        _extendProperty.BlueGain);
        }

        /// <summary>
        /// Shows the requested mode's panel and button text. When the switch comes from a click, it
        /// first reads the panel being left into the copy, so edits carry over to the other view.
        /// It returns early if no board or copy is set.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // Text assignments below raise TextChanged; this flag makes that handler skip them.
            _isInitUI = true;
            string tmpStr = string.Empty;
            if (enable)
            {
                panel_Expert.Visible = true;
                // The button names the mode you would switch to: in advanced mode it offers the
                // ordinary mode, and the other way round.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out tmpStr))
                {
                    tmpStr = "普通模式";
                }
                crystalButton_Advance.Text = tmpStr;
                // On a click into advanced mode the ordinary values are read first, and the rows
                // are then refreshed from the updated copy. Clearing _isClick stops a later
                // non-click call from reading again.
                if (_isClick)
                {
                    GetOrdinaryFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out tmpStr))
                {
                    tmpStr = "高级模式";
                }
                crystalButton_Advance.Text = tmpStr;
                if (_isClick)
                {
                    // Mirror case: the register rows are read before the ordinary panel is
                    // refreshed from the copy.
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateOrdinaryUI(_extendProperty);
            }

            // Set last, so SaveDataParam and the next toggle see the mode now on screen.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            // Set before the call so EnabledControl reads the panel being left.
            _isClick = true;
            // Passes the opposite of the stored flag, so each click flips between the two modes.
            EnabledControl(!_extendProperty.IsAdvancedMode);
        }

        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            // Runs only for text changes made outside EnabledControl, and resets the text to match
            // whichever panel is visible.
            if (!_isInitUI)
            {
                string tmpStr = "高级模式";
                if (panel_Expert.Visible)
                {
                    // These keys differ from the ones EnabledControl uses, but the Chinese
                    // fallbacks are the same.
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out tmpStr))
                    {
                        tmpStr = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out tmpStr))
                    {
                        tmpStr = "高级模式";
                    }
                }
                crystalButton_Advance.Text = tmpStr;
            }
        }

        /// <summary>
        /// Resets only the working copy; the board's property changes when SaveDataParam runs, for
        /// example through Send. Scan-board and PLL fields are re-applied after the reset, so
        /// defaults do not replace them.
        /// </summary>
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.PLLFreqDivision = ((ChipCFD555BRGBVExtendProperty)_scanBdProp.ChipPropey).PLLFreqDivision;
                _extendProperty.PLLFreqDoubling = ((ChipCFD555BRGBVExtendProperty)_scanBdProp.ChipPropey).PLLFreqDoubling;
                // The visible panel decides which mode is stored and which panel is refreshed with
                // the defaults.
                if (panel_Expert.Visible)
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

        private void CrystalBt_SendData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Saving first updates both the copy and the board's property, so the bytes sent match the
        /// current mode's UI and what is now stored on the board.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            SaveDataParam();

            var data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                // The image goes out only if GetSpecialGroupBytes returned one; a null result
                // sends nothing.
                SendDataToHW(0x1B000000, "SendRegistorDataToHW", data);
            }
        }

        /// <summary>
        /// Toggling sends immediately, without the Send button: checked writes the single byte 0x55
        /// and unchecked writes 0x00 to address 0x02000168, with an empty tag.
        /// </summary>
        private void checkBox_OpenTestToZero_CheckedChanged(object sender, EventArgs e)
        {
            // Changes set by UpdateOrdinaryUI stop here and do not reach the hardware.
            if (_isUpdatingUI)
            {
                return;
            }
            if (checkBox_OpenTestToZeroers.Checked)
            {
                SendDataToHW(0x02000168, "", new byte[] {0x55});
            }
            else
            {
                SendDataToHW(0x02000168, "", new byte[1] {0x00});
            }
        }

        /// <summary>
        /// Packs the job for the framework's async template: one work function, one progress text,
        /// a converter from ResultData to a success flag, the work function's arguments, the owner
        /// form and a false flag. WaitResult makes the call wait for the outcome.
        /// </summary>
        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            string strSendLbt;
            // Progress text comes from the language table, or the built-in Chinese message if the
            // key is missing.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out strSendLbt)) strSendLbt = @"正在发送数据，请稍后...";
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(new object[]
                                                     {
                                                         new List<Func<object[], ResultData>>
                                                         {
                                                             // SendToHW reads Addr, Tag and Data from positions 2
                                                             // to 4 of the argument array passed alongside, so
                                                             // their order there must not change.
                                                             SendToHW
                                                         },
                                                         new List<string>
                                                         {
                                                             strSendLbt
                                                         },
                                                         new Func<ResultData, object[]>(res => new object[] { res.ReplyPackageResult == ReplyPackageResult.Success }),
                                                         new object[]
                                                         {
                                                             ServerProxy,
                                                             SelectedPortName,
                                                             Addr,
                                                             Tag,
                                                             Data
                                                         },
                                                         ParentForm,
                                                         false
                                                     }, AsyncCommandType.WaitResult);
        }

        private ResultData SendToHW(object[] args)
        {
            // Positions match the array built in SendDataToHW; a value of another type there
            // throws InvalidCastException on these casts.
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];

            var ctrl_pos=new ScanBoardPosition();
            // Sender, port and scan board all use broadcast addresses, so one command reaches
            // every receiver card at once rather than a single board.
            ctrl_pos.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            ctrl_pos.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
            ctrl_pos.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

            if (CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.ReceiverCard, ctrl_pos,
                Addr,
                Tag, Data) != true)
            {
                // With an empty Tag, as the checkbox handler sends, the error message is just the
                // enum name.
                return new ResultData{ReplyPackageResult = ReplyPackageResult.Error, ResultMsg = Tag + ReplyPackageResult.Error};
            }
            else
            {
                return new ResultData{ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Success};
            }
        }

        /// <summary>
        /// 避免产生两个相同的组对象
        /// </summary>
        [XmlIgnore]
        public int ChipMemberIndex { get { return _scanBdProp.StandardLedModuleProp.DriverTypePro; } }
        /// <summary>
        /// Always the default DecodeType; this member carries no decode value of its own.
        /// </summary>
        [XmlIgnore]
        DecodeType IChipGroupMember.CurrentDecode
        {
            get { return default(DecodeType); }
        }

        public void InjectChipType(ChipType chipType)
        {
        }

        /// <summary>
        /// Returns the CFD555B type fixed in the constructor.
        /// </summary>
        ChipType IChipGroupMember.ChipType
        {
            get { return base.ChipType; }
        }
    }
}
