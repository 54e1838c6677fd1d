/*
 * Edits the extended register settings of one LED driver chip type inside a scan-board
 * configuration. It offers a simple per-colour view and an expert view of six raw eight-byte
 * register groups. Assigning ScanBdProp clones the board's chip property into _extendProperty and
 * turns the board gray depth into a chip gray-depth code; the Load handler then fills the combo
 * lists and both views from that clone, so ScanBdProp must be set before the control loads.
 * Toggling the view first reads the view being left back into the clone, and SaveDataParam reads
 * the active view, copies the clone into the board's chip property and converts the gray-depth
 * code back. The send button saves and then writes the group buffer to hardware through
 * ServerProxy, the bad-point controls write single groups and bytes to fixed addresses, and every
 * write reports through one completion handler that moves itself onto the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF as a UC_ChipExtendBase, so it is found under the base-class contract
    /// rather than under its own type.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_CFD855AExtend : UC_ChipExtendBase
    {
        // 芯片扩展配置对像
        private ChipCFD855ARGBVExtendProperty _extendProperty;

        // 用于当前模式变化判断
        private bool _isClick;

        // 用于在设置UI时不操作UI回调函数
        private bool _isInitUI;

        // 保存的子场设置
        private byte _subfiled;

        // 是否灰度增强
        private bool _isGrayDepth;

        /// <summary>
        /// GCLK selection read from the red colour in the ScanBdProp setter; ResetScanBdPropData
        /// writes it back to all three colours after the registers are reset to defaults.
        /// </summary>
        private byte _gclkSelection;
        /// <summary>
        /// Board property that owns the live chip property; this control edits a Clone() of it and
        /// writes back only through CopyTo in SaveDataParam.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        // 6组寄存器控件集合
        private readonly List<UC_ChipExtendReg> RegUIRow;

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// The six register editors. A group's byte offset comes from its place in RegUIRow and in
        /// GetAdvancedFromUI's array (ChipExtReg1 at 0, ChipExtReg6 at 40), not from this
        /// declaration order.
        /// </summary>
        private UC_ChipExtendReg ChipExtReg4;
        private UC_ChipExtendReg ChipExtReg1;
        private UC_ChipExtendReg ChipExtReg2;
        private UC_ChipExtendReg ChipExtReg3;
        /// <summary>
        /// Resets registers to defaults in _extendProperty only; nothing reaches the board or
        /// hardware from that click.
        /// </summary>
        private CrystalButton crystalButton_setDefineValue;
        /// <summary>
        /// Toggles between views; its text names the view a click switches to and is rewritten by
        /// EnabledControl and crystalBt_expert_TextChanged.
        /// </summary>
        private CrystalButton crystalButton_Advance;
        /// <summary>
        /// Saves and then sends all six groups in one write; see SendRegData.
        /// </summary>
        private CrystalButton crystalButton_Send;
        private UC_ChipExtendReg ChipExtReg6;
        private UC_ChipExtendReg ChipExtReg5;
        /// <summary>
        /// Its Visible flag is never changed here; panel_Expert, added to Controls before it and so
        /// drawn in front, is moved onto the same location at Load and covers it while shown.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_BLineBlankEnhanceModeEn;
        private System.Windows.Forms.CheckBox checkBox_GLineBlankEnhanceModeEn;
        private System.Windows.Forms.CheckBox checkBox_RLineBlankEnhanceModeEn;
        private System.Windows.Forms.Label label_LineBlankEnhanceModeEn2122;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        /// <summary>
        /// Holds the red, green and blue gains, which map to the property-level RedGain, GreenGain
        /// and BlueGain rather than to the per-colour properties.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_ChangeLineBlankingLevel;
        private System.Windows.Forms.Label label_CouplingBlankingLevel;
        private System.Windows.Forms.Label label_ColumnBlankingInterval;
        private ComboBoxWithTooltip comboBox_LineBreakBlankingModeB;
        private ComboBoxWithTooltip comboBox_LineBreakBlankingModeG;
        private ComboBoxWithTooltip comboBox_LineBreakBlankingModeR;
        private System.Windows.Forms.Label label_LineBreakBlankingMode;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableB;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableG;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableR;
        private System.Windows.Forms.Label label_ParityScanningEnable;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Despite the comboBox_ prefix these are NumericUpDown controls limited to 0..7, read
        /// through Value and written through SetNumericUpDownControlValue.
        /// </summary>
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelR;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Also NumericUpDown controls with range 0..7, holding CouplingBlankingLevel per colour.
        /// </summary>
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelR;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Hold ColumnBlankingInterval per colour, range 0..3.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIER;
        /// <summary>
        /// numericUpDown6 (red, no suffix), numericUpDown6G and numericUpDown6B hold
        /// OpenCircuitDeteAutoRecoverEnableLevMode, each 0..3 with a designer value of 2.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown6B;
        private System.Windows.Forms.NumericUpDown numericUpDown6G;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label_LineBreakBlankingAddMode;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Hold OpenCircuitDeteAutoRecoverEnableLev per colour, range 0..15.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPerDriverTimeSetting;
        private System.Windows.Forms.Label label_LineBreakBlankingAddLevel;
        /// <summary>
        /// Items "0" and "1" come from the designer; the selected position itself is stored as
        /// CoupledBlankingMode.
        /// </summary>
        private ComboBoxWithTooltip comboBox_CoupledBlankingModeB;
        private ComboBoxWithTooltip comboBox_CoupledBlankingModeG;
        private ComboBoxWithTooltip comboBox_CoupledBlankingModeR;
        private System.Windows.Forms.Label label_CoupledBlankingMode;
        private System.Windows.Forms.Label label2312;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingR;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        /// <summary>
        /// Designer items "0.2", "0.4", "0.6" and "1.6"; OpenDetectionVoltage stores the position
        /// 0..3, not the shown number.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        /// <summary>
        /// Bound at Load to separate lists from InitConstantCurrentInflectionPoint, whose order
        /// differs from the stored codes, so every read and write passes through
        /// MapInflectionPoint.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label_ConstantSettings;
        /// <summary>
        /// Filled with "1" to "4" at Load, so the stored CurrentGear is the shown number minus one.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentLowCompsention;
        private System.Windows.Forms.Label label1321312;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeR;
        private System.Windows.Forms.Label label_LowAshPayMode;
        private System.Windows.Forms.Label label_PreDriverStrengthRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreDriverStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreDriverStrengthG;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreDriverStrengthR;
        private System.Windows.Forms.Label label_PredriveStrength;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Filled with "1" and "2" at Load; PreDriverMode stores 0 or 1.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_GPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_RPerDriverMode;
        private System.Windows.Forms.Label label_PerDriverMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGayCompensationEnhance;
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        /// <summary>
        /// Disabled in the designer and enabled only while checkBox_SetConfig is checked.
        /// </summary>
        private CrystalButton crystalButton_SetConfig;
        /// <summary>
        /// One box for all three colours: GetOrdinaryFromUI copies it to every OpenProtectEnable,
        /// and its CheckedChanged handler writes to hardware at once.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;

        /// <summary>
        /// Assigning this is what loads data into the control. A null value or a ChipPropey of
        /// another type fails here with NullReferenceException or InvalidCastException.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                // The chip property is cloned next, so UI edits stay in _extendProperty until
                // SaveDataParam copies them back; assigning ScanBdProp again discards unsaved
                // edits.
                _scanBdProp = value;
                //同步扫描类型
                _extendProperty = (ChipCFD855ARGBVExtendProperty) ((ChipCFD855ARGBVExtendProperty) _scanBdProp.ChipPropey)
                    .Clone();
                // The scan type is taken from the module each time this property is assigned, not
                // from the stored chip value.
                _extendProperty.ScanType = (byte) _scanBdProp.StandardLedModuleProp.ScanType;
                //获取灰度增强
                _isGrayDepth = _extendProperty.RedProperty.GrayScaleEnhancementEnable;
                // With gray-scale enhancement on, one bit less is used before the code is derived:
                // board depth 15 becomes 14.
                var grayDepth = _extendProperty.RedProperty.GrayScaleEnhancementEnable
                    ? _scanBdProp.GrayDepth - 1
                    : _scanBdProp.GrayDepth;
                // Fewer than two subfields: code = 16 - max(depth, 13), so depths 13..16 give
                // codes 3..0 and depth 12 is treated as 13. Otherwise code = 14 - min(depth, 14),
                // so depth 12 gives 2 and depth 16 is treated as 14, giving 0. SaveDataParam
                // applies the reverse.
                if (_extendProperty.SubField < 2)
                {
                    grayDepth = grayDepth < 13 ? 13 : grayDepth;
                    _extendProperty.GrayDepth = (byte) (16 - grayDepth);
                }
                else
                {
                    grayDepth = grayDepth > 14 ? 14 : grayDepth;
                    _extendProperty.GrayDepth = (byte) (14 - grayDepth);
                }

                // Kept so ResetScanBdPropData can put the subfield back after
                // SetChipRegisterDefaultValue.
                _subfiled = _extendProperty.SubField;
                //获取GCLK设置
                _gclkSelection = _extendProperty.RedProperty.GclkSelection;
            }
        }

        // 构造函数                            
        public UC_CFD855AExtend()
        {
            // Must run before RegUIRow is built: it creates the ChipExtReg controls, and a list
            // built earlier would hold nulls.
            InitializeComponent();

            ChipType = ChipType.GCT17L_855A_GCT;
            // List position is the group index UpdateAdvancedUI uses: RegUIRow[i] shows bytes i*8
            // to i*8+7.
            RegUIRow = new List<UC_ChipExtendReg> {ChipExtReg1, ChipExtReg2, ChipExtReg3, ChipExtReg4, ChipExtReg5, ChipExtReg6};
        }

        /// <summary>
        /// Order matters here. The combo lists must exist before UpdateOrdinaryUI sets
        /// SelectedIndex, which throws ArgumentOutOfRangeException on an empty list.
        /// _extendProperty must already be set through ScanBdProp, or InitCurrentGain throws
        /// NullReferenceException.
        /// </summary>
        private void UC_CFD555AExtend_Load(object sender, EventArgs e)
        {
            base.UpdateLanguage();
            Translate();
            InitialComboxItems();
            // Both views are filled so either can be shown; EnabledControl then picks the view
            // stored in IsAdvancedMode, and with _isClick false it reads nothing back from the
            // controls.
            UpdateAdvancedUI(_extendProperty);
            UpdateOrdinaryUI(_extendProperty);
            // Runs after UpdateOrdinaryUI, so the gains are set a second time, now after
            // GainStepInfo.
            InitCurrentGain();
            EnabledControl(_extendProperty.IsAdvancedMode);

            // The designer places panel_Expert at x 700 beside panel_Normal. Moving it on top
            // makes the two overlap, so only panel_Expert.Visible decides which view shows.
            panel_Expert.Location = panel_Normal.Location;
            // Narrows the 1400-pixel designer width to about one panel; the height is left as it
            // is.
            Size = new System.Drawing.Size(712, Size.Height);
        }

        /// <summary>
        /// Reads only the view currently shown and marks IsAdvancedMode to match. It then copies
        /// the clone into the board's chip property and converts the gray-depth code back into
        /// ScanBdProp.GrayDepth. SendRegData calls it before every send.
        /// </summary>
        public override void SaveDataParam()
        {
            // 保存用户修改参数
            if (_extendProperty.IsAdvancedMode)
            {
                // 高级模式
                // 获取UI数据
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                // 普通模式
                // 获取UI数据
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }

            // copy到模组配置
            _extendProperty.CopyTo((ChipCFD855ARGBVExtendProperty) ScanBdProp.ChipPropey);

            // Reverse of the setter's rule. Fewer than two subfields: depth = 16 - code, at least
            // 13, so code 2 gives 14. Otherwise depth = 14 - code, at most 14, so code 0 gives 14
            // and code 3 gives 11.
            if (_extendProperty.SubField < 2)
            {
                ScanBdProp.GrayDepth =
                    (byte) (16 - _extendProperty.GrayDepth);
                ScanBdProp.GrayDepth = ScanBdProp.GrayDepth >= 13 ? ScanBdProp.GrayDepth : (byte) 13;
            }
            else
            {
                ScanBdProp.GrayDepth = (byte) (14 - _extendProperty.GrayDepth);
                ScanBdProp.GrayDepth = ScanBdProp.GrayDepth <= 14 ? ScanBdProp.GrayDepth : (byte) 14;
            }
        }

        /// <summary>
        /// Hands each register editor the language file and its group name; StrRegList is read at
        /// indexes 0 to 5.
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
        /// Labels 0..7 are paired with codes whose three bits are the label's bits reversed. Label
        /// 1 (001) gives 4 (100) and label 3 (011) gives 6 (110), while 0, 2, 5 and 7 map to
        /// themselves.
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
        /// Two entries with values 0 and 1. Each label comes from the language table, and when the
        /// lookup reports failure the built-in Chinese text is used.
        /// </summary>
        private List<ComboBoxDataSet> InitOutputResponse()
        {
            var list = new List<ComboBoxDataSet>();
            string value = string.Empty;
            if (!CustomTransform.GetLanguageString("slow", LanguageTable, out value))
            {
                value = "慢";
            }

            list.Add(new ComboBoxDataSet(value, 0));
            if (!CustomTransform.GetLanguageString("fast", LanguageTable, out value))
            {
                value = "快";
            }

            list.Add(new ComboBoxDataSet(value, 1));
            return list;
        }

        /// <summary>
        /// Each label equals 2 to the power of its value, minus one: value 2 shows "3" and value 3
        /// shows "7".
        /// </summary>
        public List<ComboBoxDataSet> InitCoupledOutputShift()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0", 0),
                new ComboBoxDataSet("1", 1),
                new ComboBoxDataSet("3", 2),
                new ComboBoxDataSet("7", 3)
            };
        }

        /// <summary>
        /// "long" is value 0 and "short" value 1, with the same fallback to built-in text as
        /// InitOutputResponse.
        /// </summary>
        private List<ComboBoxDataSet> InitOpenTestPointAdjust()
        {
            var list = new List<ComboBoxDataSet>();
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("long", LanguageTable, out str))
            {
                str = "长";
            }

            list.Add(new ComboBoxDataSet(str, 0));
            if (!CustomTransform.GetLanguageString("short", LanguageTable, out str))
            {
                str = "短";
            }

            list.Add(new ComboBoxDataSet(str, 1));
            return list;
        }

        /// <summary>
        /// The first item carries value 1 and the second value 0, so list position and value are
        /// opposite here.
        /// </summary>
        private List<ComboBoxDataSet> InitScanMode()
        {
            var list = new List<ComboBoxDataSet>();
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("OddEvenScan", LanguageTable, out str))
            {
                str = "奇偶扫";
            }

            list.Add(new ComboBoxDataSet(str, 1));
            if (!CustomTransform.GetLanguageString("tabPage_Common", LanguageTable, out str))
            {
                str = "常规";
            }

            list.Add(new ComboBoxDataSet(str, 0));
            return list;
        }

        /// <summary>
        /// Labels run from high to low voltage but the codes do not: position 1 ("0.4V") holds code
        /// 2 and position 2 ("0.3V") holds code 1. A new list is built on every call.
        /// </summary>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0.5V", 0),
                new ComboBoxDataSet("0.4V", 2),
                new ComboBoxDataSet("0.3V", 1),
                new ComboBoxDataSet("0.2V", 3)
            };
        }

        /// <summary>
        /// 列表位置与恒流拐点编码互换（两方向相同）
        /// </summary>
        private static int MapInflectionPoint(int value)
        {
            // 1 becomes 2 and 2 becomes 1. 0, 3 and any other value pass through unchanged, so a
            // stored code above 3 becomes a position that SelectedIndex rejects with
            // ArgumentOutOfRangeException.
            return value == 1 ? 2 : value == 2 ? 1 : value;
        }

        /// <summary>
        /// Clears the item lists first, so running Load again does not append a second set.
        /// </summary>
        private void InitialComboxItems()
        {
            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();
            // Shown numbers 1 to 4 sit at positions 0 to 3, which is what CurrentGear stores.
            for (int i = 0; i < 4; i++)
            {
                int num = i + 1;
                comboBox_RCurrentGear.Items.Add(num.ToString());
                comboBox_GCurrentGear.Items.Add(num.ToString());
                comboBox_BCurrentGear.Items.Add(num.ToString());
            }

            // Each combo gets its own list instance. Binding one shared list to all three would
            // tie them to the same currency manager, so picking a value in one would change the
            // others.
            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            // The combos show each item's Name, but GetOrdinaryFromUI still stores positions, not
            // the bound values.
            comboBox_BConstantCurrentInflectionPoint.DisplayMember =
                comboBox_GConstantCurrentInflectionPoint.DisplayMember = comboBox_RConstantCurrentInflectionPoint.DisplayMember =
                    "Name";
            comboBox_RPerDriverMode.Items.Clear();
            comboBox_GPerDriverMode.Items.Clear();
            comboBox_BPerDriverMode.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                comboBox_RPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_GPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_BPerDriverMode.Items.Add((i + 1).ToString());
            }
        }

        /// <summary>
        /// Packs the six register controls into one 48-byte buffer, group i at offset i*8. A group
        /// shorter than 8 bytes keeps the property's own bytes behind it, and a longer one makes
        /// CopyTo throw ArgumentException.
        /// </summary>
        private void GetAdvancedFromUI(ChipCFD855ARGBVExtendProperty extendProperty)
        {
            // Returns without change when the property or any colour is missing, so nothing from
            // the expert view is read.
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            // The current bytes form the base buffer that the six groups are copied over.
            byte[] allRegBytes = extendProperty.GetSpecialGroupBytes();
            byte[][] bytes =
            {
                ChipExtReg1.GetRegValue(),
                ChipExtReg2.GetRegValue(),
                ChipExtReg3.GetRegValue(),
                ChipExtReg4.GetRegValue(),
                ChipExtReg5.GetRegValue(),
                ChipExtReg6.GetRegValue()
            };

            // The loop follows this array's order, not RegUIRow, though both list the editors from
            // 1 to 6.
            for (int i = 0; i < bytes.Length; i++)
            {
                // ChipExtReg3 (i = 2) lands at bytes 16 to 23. Bytes beyond the eighth in a group
                // land in the next group's slot, and CopyTo throws ArgumentException only when
                // they would run past the end of the buffer.
                bytes[i].CopyTo(allRegBytes, i * 8);
            }

            // The merged buffer goes back through FromSpecialGroupBytes; EnabledControl later
            // fills the simple view from this same property, so the two views share state only
            // through it.
            extendProperty.FromSpecialGroupBytes(allRegBytes);
        }

        /// <summary>
        /// Inverse of GetAdvancedFromUI: splits the buffer into six eight-byte slices, one per
        /// editor.
        /// </summary>
        private void UpdateAdvancedUI(ChipCFD855ARGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            var regList = extendProperty.GetSpecialGroupBytes();
            // Skip and Take never throw on a short buffer. With 40 bytes the sixth slice (offset
            // 40) is empty, and with 44 bytes it holds four.
            for (int i = 0; i < 6; i++)
            {
                //修改UC控件中的数值。
                //需要从寄存器组中提取出来对应的寄存器分组
                RegUIRow[i].UpdataRegValue(regList.Skip(i * 8).Take(8).ToArray());
            }
        }

        /// <summary>
        /// Copies every simple-view control into the per-colour properties. Combo fields store
        /// SelectedIndex, so list position rather than any ComboBoxDataSet value is what ends up in
        /// the property. For example, current gear "1".."4" is stored as 0..3 and pre-driver mode
        /// "1","2" as 0,1. The constant-current inflection point is the exception: MapInflectionPoint
        /// stores the item's code.
        /// </summary>
        private void GetOrdinaryFromUI(ChipCFD855ARGBVExtendProperty extendProperty)
        {
            // Same guard as the expert view: missing colour properties leave everything unchanged.
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            // Each NumericUpDown Value stays between the default Minimum of 0 and the Maximum of
            // 3, 7 or 15 set in the designer, so the byte cast keeps the full value.
            extendProperty.RedProperty.LowAshEnhanceUniformity = (byte) numericUpDown_RLowAshEnhanceUniformity.Value;
            extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte) numericUpDown_GLowAshEnhanceUniformity.Value;
            extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte) numericUpDown_BLowAshEnhanceUniformity.Value;
            extendProperty.RedProperty.ChangeLineBlankingLevel = (byte) comboBox_ChangeLineBlankingLevelR.Value;
            extendProperty.GreenProperty.ChangeLineBlankingLevel = (byte) comboBox_ChangeLineBlankingLevelG.Value;
            extendProperty.BlueProperty.ChangeLineBlankingLevel = (byte) comboBox_ChangeLineBlankingLevelB.Value;
            extendProperty.RedProperty.CouplingBlankingLevel = (byte) comboBox_CouplingBlankingLevelR.Value;
            extendProperty.GreenProperty.CouplingBlankingLevel = (byte) comboBox_CouplingBlankingLevelG.Value;
            extendProperty.BlueProperty.CouplingBlankingLevel = (byte) comboBox_CouplingBlankingLevelB.Value;
            extendProperty.RedProperty.ColumnBlankingInterval = (byte) numericUpDown_LIER.Value;
            extendProperty.GreenProperty.ColumnBlankingInterval = (byte) numericUpDown_LIEG.Value;
            extendProperty.BlueProperty.ColumnBlankingInterval = (byte) numericUpDown_LIEB.Value;
            // SelectedIndex is cast directly; a combo with no selection reports -1.
            extendProperty.RedProperty.CoupledBlankingMode = (byte) comboBox_CoupledBlankingModeR.SelectedIndex;
            extendProperty.GreenProperty.CoupledBlankingMode = (byte) comboBox_CoupledBlankingModeG.SelectedIndex;
            extendProperty.BlueProperty.CoupledBlankingMode = (byte) comboBox_CoupledBlankingModeB.SelectedIndex;
            extendProperty.RedProperty.LineBreakBlankingMode = (byte) comboBox_LineBreakBlankingModeR.SelectedIndex;
            extendProperty.GreenProperty.LineBreakBlankingMode = (byte) comboBox_LineBreakBlankingModeG.SelectedIndex;
            extendProperty.BlueProperty.LineBreakBlankingMode = (byte) comboBox_LineBreakBlankingModeB.SelectedIndex;
            // The single checkbox sets OpenProtectEnable for all three colours alike.
            extendProperty.RedProperty.OpenProtectEnable = checkBox_SetConfig.Checked;
            extendProperty.GreenProperty.OpenProtectEnable = checkBox_SetConfig.Checked;
            extendProperty.BlueProperty.OpenProtectEnable = checkBox_SetConfig.Checked;
            extendProperty.RedProperty.CurrentGear = (byte) comboBox_RCurrentGear.SelectedIndex;
            extendProperty.GreenProperty.CurrentGear = (byte) comboBox_GCurrentGear.SelectedIndex;
            extendProperty.BlueProperty.CurrentGear = (byte) comboBox_BCurrentGear.SelectedIndex;
            // Position 2 ("0.3V") is stored as code 1, and position 1 ("0.4V") is stored as code
            // 2.
            extendProperty.RedProperty.ConstantCurrentInflectionPoint =
                (byte) MapInflectionPoint(comboBox_RConstantCurrentInflectionPoint.SelectedIndex);
            extendProperty.GreenProperty.ConstantCurrentInflectionPoint =
                (byte) MapInflectionPoint(comboBox_GConstantCurrentInflectionPoint.SelectedIndex);
            extendProperty.BlueProperty.ConstantCurrentInflectionPoint =
                (byte) MapInflectionPoint(comboBox_BConstantCurrentInflectionPoint.SelectedIndex);
            extendProperty.RedProperty.OpenDetectionVoltage = (byte) comboBox_OpenDetectionVoltageR.SelectedIndex;
            extendProperty.GreenProperty.OpenDetectionVoltage = (byte) comboBox_OpenDetectionVoltageG.SelectedIndex;
            extendProperty.BlueProperty.OpenDetectionVoltage = (byte) comboBox_OpenDetectionVoltageB.SelectedIndex;
            extendProperty.RedProperty.PreDriverStrength = (byte) numericUpDown_PreDriverStrengthR.Value;
            extendProperty.GreenProperty.PreDriverStrength = (byte) numericUpDown_PreDriverStrengthG.Value;
            extendProperty.BlueProperty.PreDriverStrength = (byte) numericUpDown_PreDriverStrengthB.Value;
            extendProperty.RedProperty.PreDriverMode = (byte) comboBox_RPerDriverMode.SelectedIndex;
            extendProperty.GreenProperty.PreDriverMode = (byte) comboBox_GPerDriverMode.SelectedIndex;
            extendProperty.BlueProperty.PreDriverMode = (byte) comboBox_BPerDriverMode.SelectedIndex;
            extendProperty.RedProperty.LowGrayCompsentionStrength =
                (byte) numericUpDown_RLowGrayCompsentionStrength.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength =
                (byte) numericUpDown_GLowGrayCompsentionStrength.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength =
                (byte) numericUpDown_BLowGrayCompsentionStrength.Value;
            extendProperty.RedProperty.LowGrayCompsentionMode = (byte) numericUpDown_LowGrayCompsentionModeR.Value;
            extendProperty.GreenProperty.LowGrayCompsentionMode = (byte) numericUpDown_LowGrayCompsentionModeG.Value;
            extendProperty.BlueProperty.LowGrayCompsentionMode = (byte) numericUpDown_LowGrayCompsentionModeB.Value;
            extendProperty.RedProperty.DynamicEnergySavingEn1 =
                checkBox_RDynamicEnergySavingEn.Checked;
            extendProperty.GreenProperty.DynamicEnergySavingEn1 =
                checkBox_GDynamicEnergySavingEn.Checked;
            extendProperty.BlueProperty.DynamicEnergySavingEn1 = checkBox_BDynamicEnergySavingEn.Checked;
            extendProperty.RedProperty.LineBlankEnhanceModeEn = checkBox_RLineBlankEnhanceModeEn.Checked;
            extendProperty.GreenProperty.LineBlankEnhanceModeEn = checkBox_GLineBlankEnhanceModeEn.Checked;
            extendProperty.BlueProperty.LineBlankEnhanceModeEn = checkBox_BLineBlankEnhanceModeEn.Checked;
            extendProperty.RedProperty.ParityScanningEnable = checkBox_ParityScanningEnableR.Checked;
            extendProperty.GreenProperty.ParityScanningEnable = checkBox_ParityScanningEnableG.Checked;
            extendProperty.BlueProperty.ParityScanningEnable = checkBox_ParityScanningEnableB.Checked;
            extendProperty.RedProperty.CouplingOptimizationSetting =
                (byte) numericUpDown_CouplingOptimizationSettingR.Value;
            extendProperty.GreenProperty.CouplingOptimizationSetting =
                (byte) numericUpDown_CouplingOptimizationSettingG.Value;
            extendProperty.BlueProperty.CouplingOptimizationSetting =
                (byte) numericUpDown_CouplingOptimizationSettingB.Value;
            // numericUpDown6, without a suffix, is the red control.
            extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLevMode = (byte) numericUpDown6.Value;
            extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLevMode = (byte) numericUpDown6G.Value;
            extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLevMode = (byte) numericUpDown6B.Value;
            // The PerDriverTimeSetting controls feed OpenCircuitDeteAutoRecoverEnableLev.
            extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLev =
                (byte) numericUpDown_RPerDriverTimeSetting.Value;
            extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLev =
                (byte) numericUpDown_GPerDriverTimeSetting.Value;
            extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLev =
                (byte) numericUpDown_BPerDriverTimeSetting.Value;

            // 电流增益
            uC_ChipCurrentGain1.GetCurrentGain(out int r, out int g, out int b);
            // Gains go to the property-level fields, not to RedProperty, GreenProperty or
            // BlueProperty.
            extendProperty.RedGain = r;
            extendProperty.GreenGain = g;
            extendProperty.BlueGain = b;
        }

        /// <summary>
        /// Fills the simple view from the property. The direct SelectedIndex assignments throw
        /// ArgumentOutOfRangeException when a stored value is at or past the item count, e.g.
        /// CurrentGear 4 with four items.
        /// </summary>
        private void UpdateOrdinaryUI(ChipCFD855ARGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            // 更新UI
            // 低灰均匀性
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity,
                extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity,
                extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity,
                extendProperty.BlueProperty.LowAshEnhanceUniformity);
            // 换行消隐等级
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelR,
                extendProperty.RedProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelG,
                extendProperty.GreenProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelB,
                extendProperty.BlueProperty.ChangeLineBlankingLevel);
            // 耦合消隐等级
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelR,
                extendProperty.RedProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelG,
                extendProperty.GreenProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelB,
                extendProperty.BlueProperty.CouplingBlankingLevel);
            // 列消隐区间
            SetNumericUpDownControlValue(numericUpDown_LIER, extendProperty.RedProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(numericUpDown_LIEG, extendProperty.GreenProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(numericUpDown_LIEB, extendProperty.BlueProperty.ColumnBlankingInterval);
            // 耦合消隐模式
            comboBox_CoupledBlankingModeR.SelectedIndex = extendProperty.RedProperty.CoupledBlankingMode;
            comboBox_CoupledBlankingModeG.SelectedIndex = extendProperty.GreenProperty.CoupledBlankingMode;
            comboBox_CoupledBlankingModeB.SelectedIndex = extendProperty.BlueProperty.CoupledBlankingMode;
            // 换行消隐模式
            comboBox_LineBreakBlankingModeR.SelectedIndex = extendProperty.RedProperty.LineBreakBlankingMode;
            comboBox_LineBreakBlankingModeG.SelectedIndex = extendProperty.GreenProperty.LineBreakBlankingMode;
            comboBox_LineBreakBlankingModeB.SelectedIndex = extendProperty.BlueProperty.LineBreakBlankingMode;
            // 模组坏点保护功能
            checkBox_SetConfig.Checked = extendProperty.RedProperty.OpenProtectEnable;
            checkBox_SetConfig.Checked = extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_SetConfig.Checked = extendProperty.BlueProperty.OpenProtectEnable;
            // 电流档位
            comboBox_RCurrentGear.SelectedIndex = extendProperty.RedProperty.CurrentGear;
            comboBox_GCurrentGear.SelectedIndex = extendProperty.GreenProperty.CurrentGear;
            comboBox_BCurrentGear.SelectedIndex = extendProperty.BlueProperty.CurrentGear;
            // 恒流拐点
            comboBox_RConstantCurrentInflectionPoint.SelectedIndex =
                MapInflectionPoint(extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            comboBox_GConstantCurrentInflectionPoint.SelectedIndex =
                MapInflectionPoint(extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            comboBox_BConstantCurrentInflectionPoint.SelectedIndex =
                MapInflectionPoint(extendProperty.BlueProperty.ConstantCurrentInflectionPoint);
            // 开路检测电压
            comboBox_OpenDetectionVoltageR.SelectedIndex =
                extendProperty.RedProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageG.SelectedIndex =
                extendProperty.GreenProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageB.SelectedIndex =
                extendProperty.BlueProperty.OpenDetectionVoltage;
            // 预驱动强度
            SetNumericUpDownControlValue(numericUpDown_PreDriverStrengthR,
                extendProperty.RedProperty.PreDriverStrength);
            SetNumericUpDownControlValue(numericUpDown_PreDriverStrengthG,
                extendProperty.GreenProperty.PreDriverStrength);
            SetNumericUpDownControlValue(numericUpDown_PreDriverStrengthB,
                extendProperty.BlueProperty.PreDriverStrength);
            // 预驱动模式
            comboBox_RPerDriverMode.SelectedIndex = extendProperty.RedProperty.PreDriverMode;
            comboBox_GPerDriverMode.SelectedIndex = extendProperty.GreenProperty.PreDriverMode;
            comboBox_BPerDriverMode.SelectedIndex = extendProperty.BlueProperty.PreDriverMode;
            // 低灰补偿强度
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength,
                extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength,
                extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength,
                extendProperty.BlueProperty.LowGrayCompsentionStrength);
            // 低灰补偿模式
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeR,
                extendProperty.RedProperty.LowGrayCompsentionMode);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeG,
                extendProperty.GreenProperty.LowGrayCompsentionMode);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeB,
                extendProperty.BlueProperty.LowGrayCompsentionMode);
            // 动态节能
            checkBox_RDynamicEnergySavingEn.Checked =
                extendProperty.RedProperty.DynamicEnergySavingEn1;
            checkBox_GDynamicEnergySavingEn.Checked =
                extendProperty.GreenProperty.DynamicEnergySavingEn1;
            checkBox_BDynamicEnergySavingEn.Checked =
                extendProperty.BlueProperty.DynamicEnergySavingEn1;
            // 换行消隐增强模式使能
            checkBox_RLineBlankEnhanceModeEn.Checked = extendProperty.RedProperty.LineBlankEnhanceModeEn;
            checkBox_GLineBlankEnhanceModeEn.Checked = extendProperty.GreenProperty.LineBlankEnhanceModeEn;
            checkBox_BLineBlankEnhanceModeEn.Checked = extendProperty.BlueProperty.LineBlankEnhanceModeEn;
            // 奇偶扫描
            checkBox_ParityScanningEnableR.Checked = extendProperty.RedProperty.ParityScanningEnable;
            checkBox_ParityScanningEnableG.Checked = extendProperty.GreenProperty.ParityScanningEnable;
            checkBox_ParityScanningEnableB.Checked = extendProperty.BlueProperty.ParityScanningEnable;
            // 耦合优化模式
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationSettingR,
                extendProperty.RedProperty.CouplingOptimizationSetting);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationSettingG,
                extendProperty.GreenProperty.CouplingOptimizationSetting);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationSettingB,
                extendProperty.BlueProperty.CouplingOptimizationSetting);
            // 开路自动探测电平模式
            SetNumericUpDownControlValue(numericUpDown6,
                extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLevMode);
            SetNumericUpDownControlValue(numericUpDown6G,
                extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLevMode);
            SetNumericUpDownControlValue(numericUpDown6B,
                extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLevMode);
            // 开路自动探测电平档位
            SetNumericUpDownControlValue(numericUpDown_RPerDriverTimeSetting,
                extendProperty.RedProperty.OpenCircuitDeteAutoRecoverEnableLev);
            SetNumericUpDownControlValue(numericUpDown_GPerDriverTimeSetting,
                extendProperty.GreenProperty.OpenCircuitDeteAutoRecoverEnableLev);
            SetNumericUpDownControlValue(numericUpDown_BPerDriverTimeSetting,
                extendProperty.BlueProperty.OpenCircuitDeteAutoRecoverEnableLev);
            // 电流增益
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain,
                extendProperty.GreenGain, extendProperty.BlueGain);
        }

        /// <summary>
        /// GainStepInfo is assigned before SetCurrentGain, so during Load this is the first gain
        /// assignment made after the step information is set.
        /// </summary>
        private void InitCurrentGain()
        {
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain,
                _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Switches views. On a user click (_isClick) it first reads the view being left into
        /// _extendProperty and then fills the view being entered, so edits carry across; on Load it
        /// only fills. _isInitUI stays true throughout, so crystalBt_expert_TextChanged leaves the
        /// button text alone.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            // Before ScanBdProp is assigned there is nothing to show, so the call does nothing.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }

            _isInitUI = true;
            if (enable)
            {
                // 改成高级模式
                panel_Expert.Visible = true;
                string text;
                // The button names the other view: in the expert view it reads ordinary mode.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out text))
                {
                    text = "普通模式";
                }

                crystalButton_Advance.Text = text;
                if (_isClick)
                {
                    // Simple-view edits are read before the expert view is refilled from the same
                    // property; without this the expert view would show the bytes from before
                    // those edits.
                    GetOrdinaryFromUI(_extendProperty);
                    _isClick = false;
                }

                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                // 改成普通模式
                panel_Expert.Visible = false;
                string text;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out text))
                {
                    text = "高级模式";
                }

                crystalButton_Advance.Text = text;
                if (_isClick)
                {
                    // Expert bytes are merged before the simple view is refilled, so the simple
                    // view is filled from a property that already holds the raw edits.
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }

                UpdateOrdinaryUI(_extendProperty);
            }

            // Set after the read-back, so SaveDataParam reads the view now shown.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// Marks the change as user-made so EnabledControl carries the current view's edits across,
        /// then flips the mode.
        /// </summary>
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            EnabledControl(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Runs whenever the button text changes outside EnabledControl. It rebuilds the label from
        /// panel_Expert.Visible using its own language keys, CommonsMode and SeniorSMode.
        /// </summary>
        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            if (_isInitUI)
            {
                return;
            }

            string text = "高级模式";
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                {
                    text = "普通模式";
                }
            }
            else if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
            {
                text = "高级模式";
            }

            crystalButton_Advance.Text = text;
        }

        /// <summary>
        /// Resets the registers to chip defaults, reapplies the values taken from the scan board
        /// through ResetScanBdPropData, and refreshes only the visible view. Nothing is saved or
        /// sent until SaveDataParam or the send button runs.
        /// </summary>
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            _extendProperty.SetChipRegisterDefaultValue();
            // 同步扫描板的设置
            ResetScanBdPropData();
            // The visible panel, not the stored flag, decides which view is refreshed and what
            // IsAdvancedMode becomes.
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

        /// <summary>
        /// Recomputes scan type, subfield and gray-depth code with the setter's rule. It then
        /// writes the saved enhancement flag and GCLK selection to all three colours. With
        /// enhancement off, SubField 3 and board depth 12, the code is 14 - 12 = 2.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.ScanType = (byte) _scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = _subfiled;
            var grayDepth = _extendProperty.RedProperty.GrayScaleEnhancementEnable
                ? _scanBdProp.GrayDepth - 1
                : _scanBdProp.GrayDepth;
            if (_extendProperty.SubField < 2)
            {
                grayDepth = grayDepth < 13 ? 13 : grayDepth;
                _extendProperty.GrayDepth = (byte) (16 - grayDepth);
            }
            else
            {
                grayDepth = grayDepth > 14 ? 14 : grayDepth;
                _extendProperty.GrayDepth = (byte) (14 - grayDepth);
            }

            // Chained assignment: all three colours receive _isGrayDepth, and the line below gives
            // them _gclkSelection the same way.
            _extendProperty.RedProperty.GrayScaleEnhancementEnable =
                _extendProperty.GreenProperty.GrayScaleEnhancementEnable =
                    _extendProperty.BlueProperty.GrayScaleEnhancementEnable = _isGrayDepth;
            _extendProperty.RedProperty.GclkSelection =
                _extendProperty.GreenProperty.GclkSelection =
                    _extendProperty.BlueProperty.GclkSelection = _gclkSelection;
        }

        private void CrystalBt_SendData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Saves first so the clone and the board property match the controls, then writes the
        /// whole special-group buffer in one request. Nothing is sent when the property or the
        /// buffer is null.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // 更新参数
            SaveDataParam();

            // 直通下发
            byte[] bytes = _extendProperty.GetSpecialGroupBytes();
            if (bytes != null)
            {
                // This address splits into high 0x1B00 and low 0x0000; the tag selects the success
                // message in CompleteRequestSendExtendData.
                SendRegDataToHW(0x1B000000, bytes, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// Splits the 32-bit address into two 16-bit halves and builds one write request, with
        /// CompleteRequestSendExtendData as its completion handler. For example, 0x0100009E gives
        /// high 0x0100 and low 0x009E.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // 拆分地址
            ushort high = (ushort)(dataAddr >> 16);
            // The cast keeps only the low 16 bits.
            ushort low = (ushort)dataAddr;
            // 创建数据包
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 0xFE, 0xFF, 1, 0xFF,
                0xFFFF, high, low, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false,
                data, data.Length, null, CompleteRequestSendExtendData);
            // 发送包
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Success needs AckCode 0, CR_OK and PackResult ok together. A success box appears only
        /// for the "SendRegistorDataToHW" tag, so the empty-tag bad-point writes succeed silently.
        /// Any failed write shows the error box, whatever its tag.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                // 判断数据在Device端接收成功...
                string languageValue = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.CR_OK &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable,
                            out languageValue))
                        {
                            languageValue = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, languageValue, "",
                            MessageBoxButtons.OK,
                            MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable,
                        out languageValue))
                    {
                        languageValue = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, languageValue, "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Error);
                }
            }
            else
            {
                // Off the UI thread the handler calls itself through Invoke, which waits until the
                // UI thread has run it, so the message boxes always open on the UI thread.
                CompletePackageRequestEventHandler handle = CompleteRequestSendExtendData;
                this.Invoke(handle, new object[] { sender, e });
            }
        }

        #region 去除坏点

        /// <summary>
        /// Turns protection on for all colours and pauses the calling thread for 50 ms. It then
        /// writes the single byte 2 to 0x0100009E with the tag that brings up the success box.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            SendSpecial(true);
            System.Threading.Thread.Sleep(50);
            byte[] pageData = new byte[] { 2 };
            SendRegDataToHW(0x0100009E, pageData, "SendRegistorDataToHW");
        }

        /// <summary>
        /// For each colour, sets OpenProtectEnable, clears OpenCircuitDetectionSuspends and at once
        /// sends GetGroupBytes(1) to that colour's address: 0x1B000300, 0x1B000308 or 0x1B000310,
        /// eight apart. The red request is built before green and blue change. The changes go into
        /// _extendProperty and reach the board only through SaveDataParam.
        /// </summary>
        private void SendSpecial(bool Isopen)
        {
            _extendProperty.RedProperty.OpenProtectEnable = Isopen;
            _extendProperty.RedProperty.OpenCircuitDetectionSuspends = false;
            SendRegDataToHW(0x1B000300, _extendProperty.GetGroupBytes(1), "");

            _extendProperty.GreenProperty.OpenProtectEnable = Isopen;
            _extendProperty.GreenProperty.OpenCircuitDetectionSuspends = false;
            SendRegDataToHW(0x1B000308, _extendProperty.GetGroupBytes(1), "");

            _extendProperty.BlueProperty.OpenProtectEnable = Isopen;
            _extendProperty.BlueProperty.OpenCircuitDetectionSuspends = false;
            SendRegDataToHW(0x1B000310, _extendProperty.GetGroupBytes(1), "");
        }

        /// <summary>
        /// Enables the bad-point button along with the box. Both branches send the per-colour
        /// groups with the new state and differ only in the byte written to 0x020001A9: 0x05 when
        /// checked and 0x04 when not. Group 1 then goes to 0x1B000008. This also fires when
        /// UpdateOrdinaryUI changes Checked.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {

            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            if (checkBox_SetConfig.Checked)
            {
                SendSpecial(checkBox_SetConfig.Checked);
                SendRegDataToHW(0x020001A9, new byte[] { 0x05 }, "");
            }
            else
            {
                SendSpecial(checkBox_SetConfig.Checked);
                SendRegDataToHW(0x020001A9, new byte[] { 0x04 }, "");
            }
            SendRegDataToHW(0x1B000008, _extendProperty.GetGroupBytes(1), "");
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when present, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every NumericUpDown range matches the "(0~n)" label beside it, and
        /// panel_Expert starts at x 700 and is moved at Load. Adding panel_Expert to Controls first
        /// puts it in front of panel_Normal.
        /// </summary>
        private void InitializeComponent()
        {
            FontAdjuster fontAdjuster1 = new FontAdjuster();
            panel_Expert = new System.Windows.Forms.Panel();
            ChipExtReg6 = new UC_ChipExtendReg();
            ChipExtReg5 = new UC_ChipExtendReg();
            ChipExtReg4 = new UC_ChipExtendReg();
            ChipExtReg1 = new UC_ChipExtendReg();
            ChipExtReg2 = new UC_ChipExtendReg();
            ChipExtReg3 = new UC_ChipExtendReg();
            crystalButton_setDefineValue = new CrystalButton();
            crystalButton_Advance = new CrystalButton();
            crystalButton_Send = new CrystalButton();
            panel_Normal = new System.Windows.Forms.Panel();
            crystalButton_SetConfig = new CrystalButton();
            checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            label1321312 = new System.Windows.Forms.Label();
            numericUpDown_LowGrayCompsentionModeB = new System.Windows.Forms.NumericUpDown();
            numericUpDown_LowGrayCompsentionModeG = new System.Windows.Forms.NumericUpDown();
            numericUpDown_LowGrayCompsentionModeR = new System.Windows.Forms.NumericUpDown();
            label_LowAshPayMode = new System.Windows.Forms.Label();
            label_PreDriverStrengthRange = new System.Windows.Forms.Label();
            numericUpDown_PreDriverStrengthB = new System.Windows.Forms.NumericUpDown();
            numericUpDown_PreDriverStrengthG = new System.Windows.Forms.NumericUpDown();
            numericUpDown_PreDriverStrengthR = new System.Windows.Forms.NumericUpDown();
            label_PredriveStrength = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            comboBox_BPerDriverMode = new System.Windows.Forms.ComboBox();
            comboBox_GPerDriverMode = new System.Windows.Forms.ComboBox();
            comboBox_RPerDriverMode = new System.Windows.Forms.ComboBox();
            label_PerDriverMode = new System.Windows.Forms.Label();
            numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            label_LowGayCompensationEnhance = new System.Windows.Forms.Label();
            checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            comboBox_CoupledBlankingModeB = new ComboBoxWithTooltip();
            comboBox_CoupledBlankingModeG = new ComboBoxWithTooltip();
            comboBox_CoupledBlankingModeR = new ComboBoxWithTooltip();
            label_CoupledBlankingMode = new System.Windows.Forms.Label();
            label2312 = new System.Windows.Forms.Label();
            numericUpDown_CouplingOptimizationSettingB = new System.Windows.Forms.NumericUpDown();
            numericUpDown_CouplingOptimizationSettingG = new System.Windows.Forms.NumericUpDown();
            numericUpDown_CouplingOptimizationSettingR = new System.Windows.Forms.NumericUpDown();
            label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            comboBox_OpenDetectionVoltageB = new System.Windows.Forms.ComboBox();
            comboBox_OpenDetectionVoltageG = new System.Windows.Forms.ComboBox();
            comboBox_OpenDetectionVoltageR = new System.Windows.Forms.ComboBox();
            label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            label_ConstantSettings = new System.Windows.Forms.Label();
            comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            label_CurrentLowCompsention = new System.Windows.Forms.Label();
            numericUpDown6B = new System.Windows.Forms.NumericUpDown();
            numericUpDown6G = new System.Windows.Forms.NumericUpDown();
            label8 = new System.Windows.Forms.Label();
            numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            label_LineBreakBlankingAddMode = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            numericUpDown_BPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            label_LineBreakBlankingAddLevel = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            numericUpDown_LIEB = new System.Windows.Forms.NumericUpDown();
            numericUpDown_LIEG = new System.Windows.Forms.NumericUpDown();
            numericUpDown_LIER = new System.Windows.Forms.NumericUpDown();
            label12 = new System.Windows.Forms.Label();
            comboBox_CouplingBlankingLevelB = new System.Windows.Forms.NumericUpDown();
            comboBox_CouplingBlankingLevelG = new System.Windows.Forms.NumericUpDown();
            comboBox_CouplingBlankingLevelR = new System.Windows.Forms.NumericUpDown();
            label11 = new System.Windows.Forms.Label();
            comboBox_ChangeLineBlankingLevelB = new System.Windows.Forms.NumericUpDown();
            comboBox_ChangeLineBlankingLevelG = new System.Windows.Forms.NumericUpDown();
            comboBox_ChangeLineBlankingLevelR = new System.Windows.Forms.NumericUpDown();
            checkBox_ParityScanningEnableB = new System.Windows.Forms.CheckBox();
            checkBox_ParityScanningEnableG = new System.Windows.Forms.CheckBox();
            checkBox_ParityScanningEnableR = new System.Windows.Forms.CheckBox();
            label_ParityScanningEnable = new System.Windows.Forms.Label();
            comboBox_LineBreakBlankingModeB = new ComboBoxWithTooltip();
            comboBox_LineBreakBlankingModeG = new ComboBoxWithTooltip();
            comboBox_LineBreakBlankingModeR = new ComboBoxWithTooltip();
            label_LineBreakBlankingMode = new System.Windows.Forms.Label();
            label_ColumnBlankingInterval = new System.Windows.Forms.Label();
            label_CouplingBlankingLevel = new System.Windows.Forms.Label();
            label_ChangeLineBlankingLevel = new System.Windows.Forms.Label();
            uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            label4 = new System.Windows.Forms.Label();
            checkBox_BLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            checkBox_GLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            checkBox_RLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            label_LineBlankEnhanceModeEn2122 = new System.Windows.Forms.Label();
            numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            labelB = new System.Windows.Forms.Label();
            labelG = new System.Windows.Forms.Label();
            labelR = new System.Windows.Forms.Label();
            panel_Expert.SuspendLayout();
            panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LowGrayCompsentionModeB).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LowGrayCompsentionModeG).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LowGrayCompsentionModeR).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_PreDriverStrengthB).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_PreDriverStrengthG).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_PreDriverStrengthR).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_BLowGrayCompsentionStrength).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_GLowGrayCompsentionStrength).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_RLowGrayCompsentionStrength).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_CouplingOptimizationSettingB).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_CouplingOptimizationSettingG).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_CouplingOptimizationSettingR).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown6B).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown6G).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown6).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_BPerDriverTimeSetting).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_GPerDriverTimeSetting).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_RPerDriverTimeSetting).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LIEB).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LIEG).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LIER).BeginInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_CouplingBlankingLevelB).BeginInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_CouplingBlankingLevelG).BeginInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_CouplingBlankingLevelR).BeginInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_ChangeLineBlankingLevelB).BeginInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_ChangeLineBlankingLevelG).BeginInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_ChangeLineBlankingLevelR).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_BLowAshEnhanceUniformity).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_GLowAshEnhanceUniformity).BeginInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_RLowAshEnhanceUniformity).BeginInit();
            SuspendLayout();
            // 
            // panel_Expert
            // 
            panel_Expert.Controls.Add(ChipExtReg6);
            panel_Expert.Controls.Add(ChipExtReg5);
            panel_Expert.Controls.Add(ChipExtReg4);
            panel_Expert.Controls.Add(ChipExtReg1);
            panel_Expert.Controls.Add(ChipExtReg2);
            panel_Expert.Controls.Add(ChipExtReg3);
            panel_Expert.Location = new System.Drawing.Point(700, 8);
            panel_Expert.Name = "panel_Expert";
            panel_Expert.Size = new System.Drawing.Size(674, 625);
            panel_Expert.TabIndex = 209;
            // 
            // ChipExtReg6
            // 
            ChipExtReg6.LimiteLength = 2;
            ChipExtReg6.Location = new System.Drawing.Point(345, 328);
            ChipExtReg6.Name = "ChipExtReg6";
            ChipExtReg6.RegName = "第六组寄存器";
            ChipExtReg6.Size = new System.Drawing.Size(290, 140);
            ChipExtReg6.TabIndex = 5;
            // 
            // ChipExtReg5
            // 
            ChipExtReg5.LimiteLength = 2;
            ChipExtReg5.Location = new System.Drawing.Point(24, 328);
            ChipExtReg5.Name = "ChipExtReg5";
            ChipExtReg5.RegName = "第五组寄存器";
            ChipExtReg5.Size = new System.Drawing.Size(290, 140);
            ChipExtReg5.TabIndex = 4;
            // 
            // ChipExtReg4
            // 
            ChipExtReg4.LimiteLength = 2;
            ChipExtReg4.Location = new System.Drawing.Point(345, 172);
            ChipExtReg4.Name = "ChipExtReg4";
            ChipExtReg4.RegName = "第四组寄存器";
            ChipExtReg4.Size = new System.Drawing.Size(290, 140);
            ChipExtReg4.TabIndex = 3;
            // 
            // ChipExtReg1
            // 
            ChipExtReg1.LimiteLength = 2;
            ChipExtReg1.Location = new System.Drawing.Point(24, 16);
            ChipExtReg1.Name = "ChipExtReg1";
            ChipExtReg1.RegName = "第一组寄存器";
            ChipExtReg1.Size = new System.Drawing.Size(290, 140);
            ChipExtReg1.TabIndex = 0;
            // 
            // ChipExtReg2
            // 
            ChipExtReg2.LimiteLength = 2;
            ChipExtReg2.Location = new System.Drawing.Point(345, 16);
            ChipExtReg2.Name = "ChipExtReg2";
            ChipExtReg2.RegName = "第二组寄存器";
            ChipExtReg2.Size = new System.Drawing.Size(290, 140);
            ChipExtReg2.TabIndex = 1;
            // 
            // ChipExtReg3
            // 
            ChipExtReg3.LimiteLength = 2;
            ChipExtReg3.Location = new System.Drawing.Point(24, 172);
            ChipExtReg3.Name = "ChipExtReg3";
            ChipExtReg3.RegName = "第三组寄存器";
            ChipExtReg3.Size = new System.Drawing.Size(290, 140);
            ChipExtReg3.TabIndex = 2;
            // 
            // crystalButton_setDefineValue
            // 
            crystalButton_setDefineValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            crystalButton_setDefineValue.AutoEllipsis = true;
            crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_setDefineValue.ButtonCornorRadius = 5;
            crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_setDefineValue.IsButtonFoucs = false;
            crystalButton_setDefineValue.Location = new System.Drawing.Point(424, 637);
            crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
            crystalButton_setDefineValue.TabIndex = 212;
            crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            crystalButton_setDefineValue.Transparency = 50;
            crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            crystalButton_setDefineValue.Click += new System.EventHandler(crystalBt_SetDefaultVaule_Click);
            // 
            // crystalButton_Advance
            // 
            crystalButton_Advance.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            crystalButton_Advance.AutoEllipsis = true;
            crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_Advance.ButtonCornorRadius = 5;
            crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_Advance.IsButtonFoucs = false;
            crystalButton_Advance.Location = new System.Drawing.Point(3, 635);
            crystalButton_Advance.Name = "crystalButton_Advance";
            crystalButton_Advance.Size = new System.Drawing.Size(91, 28);
            crystalButton_Advance.TabIndex = 210;
            crystalButton_Advance.Text = "高级模式";
            crystalButton_Advance.Transparency = 50;
            crystalButton_Advance.UseVisualStyleBackColor = false;
            crystalButton_Advance.TextChanged += new System.EventHandler(crystalBt_expert_TextChanged);
            crystalButton_Advance.Click += new System.EventHandler(crystalBt_expert_Click);
            // 
            // crystalButton_Send
            // 
            crystalButton_Send.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            crystalButton_Send.AutoEllipsis = true;
            crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_Send.ButtonCornorRadius = 5;
            crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_Send.IsButtonFoucs = false;
            crystalButton_Send.Location = new System.Drawing.Point(579, 635);
            crystalButton_Send.Name = "crystalButton_Send";
            crystalButton_Send.Size = new System.Drawing.Size(86, 28);
            crystalButton_Send.TabIndex = 211;
            crystalButton_Send.Text = "发送";
            crystalButton_Send.Transparency = 50;
            crystalButton_Send.UseVisualStyleBackColor = false;
            crystalButton_Send.Click += new System.EventHandler(CrystalBt_SendData_Click);
            // 
            // panel_Normal
            // 
            panel_Normal.AutoScroll = true;
            panel_Normal.Controls.Add(crystalButton_SetConfig);
            panel_Normal.Controls.Add(checkBox_SetConfig);
            panel_Normal.Controls.Add(label1321312);
            panel_Normal.Controls.Add(numericUpDown_LowGrayCompsentionModeB);
            panel_Normal.Controls.Add(numericUpDown_LowGrayCompsentionModeG);
            panel_Normal.Controls.Add(numericUpDown_LowGrayCompsentionModeR);
            panel_Normal.Controls.Add(label_LowAshPayMode);
            panel_Normal.Controls.Add(label_PreDriverStrengthRange);
            panel_Normal.Controls.Add(numericUpDown_PreDriverStrengthB);
            panel_Normal.Controls.Add(numericUpDown_PreDriverStrengthG);
            panel_Normal.Controls.Add(numericUpDown_PreDriverStrengthR);
            panel_Normal.Controls.Add(label_PredriveStrength);
            panel_Normal.Controls.Add(label7);
            panel_Normal.Controls.Add(comboBox_BPerDriverMode);
            panel_Normal.Controls.Add(comboBox_GPerDriverMode);
            panel_Normal.Controls.Add(comboBox_RPerDriverMode);
            panel_Normal.Controls.Add(label_PerDriverMode);
            panel_Normal.Controls.Add(numericUpDown_BLowGrayCompsentionStrength);
            panel_Normal.Controls.Add(numericUpDown_GLowGrayCompsentionStrength);
            panel_Normal.Controls.Add(numericUpDown_RLowGrayCompsentionStrength);
            panel_Normal.Controls.Add(label_LowGayCompensationEnhance);
            panel_Normal.Controls.Add(checkBox_BDynamicEnergySavingEn);
            panel_Normal.Controls.Add(checkBox_GDynamicEnergySavingEn);
            panel_Normal.Controls.Add(checkBox_RDynamicEnergySavingEn);
            panel_Normal.Controls.Add(label_DynamicEnergySavingEn);
            panel_Normal.Controls.Add(comboBox_CoupledBlankingModeB);
            panel_Normal.Controls.Add(comboBox_CoupledBlankingModeG);
            panel_Normal.Controls.Add(comboBox_CoupledBlankingModeR);
            panel_Normal.Controls.Add(label_CoupledBlankingMode);
            panel_Normal.Controls.Add(label2312);
            panel_Normal.Controls.Add(numericUpDown_CouplingOptimizationSettingB);
            panel_Normal.Controls.Add(numericUpDown_CouplingOptimizationSettingG);
            panel_Normal.Controls.Add(numericUpDown_CouplingOptimizationSettingR);
            panel_Normal.Controls.Add(label_CouplingOptimizationEnModel);
            panel_Normal.Controls.Add(comboBox_OpenDetectionVoltageB);
            panel_Normal.Controls.Add(comboBox_OpenDetectionVoltageG);
            panel_Normal.Controls.Add(comboBox_OpenDetectionVoltageR);
            panel_Normal.Controls.Add(label_OpenDetectionVoltage);
            panel_Normal.Controls.Add(comboBox_BConstantCurrentInflectionPoint);
            panel_Normal.Controls.Add(comboBox_GConstantCurrentInflectionPoint);
            panel_Normal.Controls.Add(comboBox_RConstantCurrentInflectionPoint);
            panel_Normal.Controls.Add(label_ConstantSettings);
            panel_Normal.Controls.Add(comboBox_BCurrentGear);
            panel_Normal.Controls.Add(comboBox_GCurrentGear);
            panel_Normal.Controls.Add(comboBox_RCurrentGear);
            panel_Normal.Controls.Add(label_CurrentLowCompsention);
            panel_Normal.Controls.Add(numericUpDown6B);
            panel_Normal.Controls.Add(numericUpDown6G);
            panel_Normal.Controls.Add(label8);
            panel_Normal.Controls.Add(numericUpDown6);
            panel_Normal.Controls.Add(label_LineBreakBlankingAddMode);
            panel_Normal.Controls.Add(label10);
            panel_Normal.Controls.Add(numericUpDown_BPerDriverTimeSetting);
            panel_Normal.Controls.Add(numericUpDown_GPerDriverTimeSetting);
            panel_Normal.Controls.Add(numericUpDown_RPerDriverTimeSetting);
            panel_Normal.Controls.Add(label_LineBreakBlankingAddLevel);
            panel_Normal.Controls.Add(label13);
            panel_Normal.Controls.Add(numericUpDown_LIEB);
            panel_Normal.Controls.Add(numericUpDown_LIEG);
            panel_Normal.Controls.Add(numericUpDown_LIER);
            panel_Normal.Controls.Add(label12);
            panel_Normal.Controls.Add(comboBox_CouplingBlankingLevelB);
            panel_Normal.Controls.Add(comboBox_CouplingBlankingLevelG);
            panel_Normal.Controls.Add(comboBox_CouplingBlankingLevelR);
            panel_Normal.Controls.Add(label11);
            panel_Normal.Controls.Add(comboBox_ChangeLineBlankingLevelB);
            panel_Normal.Controls.Add(comboBox_ChangeLineBlankingLevelG);
            panel_Normal.Controls.Add(comboBox_ChangeLineBlankingLevelR);
            panel_Normal.Controls.Add(checkBox_ParityScanningEnableB);
            panel_Normal.Controls.Add(checkBox_ParityScanningEnableG);
            panel_Normal.Controls.Add(checkBox_ParityScanningEnableR);
            panel_Normal.Controls.Add(label_ParityScanningEnable);
            panel_Normal.Controls.Add(comboBox_LineBreakBlankingModeB);
            panel_Normal.Controls.Add(comboBox_LineBreakBlankingModeG);
            panel_Normal.Controls.Add(comboBox_LineBreakBlankingModeR);
            panel_Normal.Controls.Add(label_LineBreakBlankingMode);
            panel_Normal.Controls.Add(label_ColumnBlankingInterval);
            panel_Normal.Controls.Add(label_CouplingBlankingLevel);
            panel_Normal.Controls.Add(label_ChangeLineBlankingLevel);
            panel_Normal.Controls.Add(uC_ChipCurrentGain1);
            panel_Normal.Controls.Add(label4);
            panel_Normal.Controls.Add(checkBox_BLineBlankEnhanceModeEn);
            panel_Normal.Controls.Add(checkBox_GLineBlankEnhanceModeEn);
            panel_Normal.Controls.Add(checkBox_RLineBlankEnhanceModeEn);
            panel_Normal.Controls.Add(label_LineBlankEnhanceModeEn2122);
            panel_Normal.Controls.Add(numericUpDown_BLowAshEnhanceUniformity);
            panel_Normal.Controls.Add(numericUpDown_GLowAshEnhanceUniformity);
            panel_Normal.Controls.Add(numericUpDown_RLowAshEnhanceUniformity);
            panel_Normal.Controls.Add(label_LowAshEnhanceUniformity);
            panel_Normal.Controls.Add(labelB);
            panel_Normal.Controls.Add(labelG);
            panel_Normal.Controls.Add(labelR);
            panel_Normal.Location = new System.Drawing.Point(3, 7);
            panel_Normal.Name = "panel_Normal";
            panel_Normal.Size = new System.Drawing.Size(674, 625);
            panel_Normal.TabIndex = 213;
            // 
            // crystalButton_SetConfig
            // 
            crystalButton_SetConfig.AutoEllipsis = true;
            crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_SetConfig.ButtonCornorRadius = 5;
            crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SetConfig.Enabled = false;
            crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SetConfig.IsButtonFoucs = false;
            crystalButton_SetConfig.Location = new System.Drawing.Point(184, 599);
            crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
            crystalButton_SetConfig.TabIndex = 822;
            crystalButton_SetConfig.Text = "去除坏点";
            crystalButton_SetConfig.Transparency = 50;
            crystalButton_SetConfig.UseVisualStyleBackColor = false;
            crystalButton_SetConfig.Click += new System.EventHandler(crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            checkBox_SetConfig.AutoEllipsis = true;
            checkBox_SetConfig.Location = new System.Drawing.Point(22, 604);
            checkBox_SetConfig.Name = "checkBox_SetConfig";
            checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
            checkBox_SetConfig.TabIndex = 821;
            checkBox_SetConfig.Text = "启用去除坏点";
            checkBox_SetConfig.UseVisualStyleBackColor = true;
            checkBox_SetConfig.CheckedChanged += new System.EventHandler(checkBox_SetConfig_CheckedChanged);
            // 
            // label1321312
            // 
            label1321312.AutoSize = true;
            label1321312.Location = new System.Drawing.Point(576, 395);
            label1321312.Name = "label1321312";
            label1321312.Size = new System.Drawing.Size(47, 12);
            label1321312.TabIndex = 820;
            label1321312.Text = "（0~3）";
            // 
            // numericUpDown_LowGrayCompsentionModeB
            // 
            numericUpDown_LowGrayCompsentionModeB.Location = new System.Drawing.Point(502, 393);
            numericUpDown_LowGrayCompsentionModeB.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_LowGrayCompsentionModeB.Name = "numericUpDown_LowGrayCompsentionModeB";
            numericUpDown_LowGrayCompsentionModeB.Size = new System.Drawing.Size(68, 21);
            numericUpDown_LowGrayCompsentionModeB.TabIndex = 819;
            numericUpDown_LowGrayCompsentionModeB.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // numericUpDown_LowGrayCompsentionModeG
            // 
            numericUpDown_LowGrayCompsentionModeG.Location = new System.Drawing.Point(336, 393);
            numericUpDown_LowGrayCompsentionModeG.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_LowGrayCompsentionModeG.Name = "numericUpDown_LowGrayCompsentionModeG";
            numericUpDown_LowGrayCompsentionModeG.Size = new System.Drawing.Size(68, 21);
            numericUpDown_LowGrayCompsentionModeG.TabIndex = 818;
            numericUpDown_LowGrayCompsentionModeG.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // numericUpDown_LowGrayCompsentionModeR
            // 
            numericUpDown_LowGrayCompsentionModeR.Location = new System.Drawing.Point(184, 393);
            numericUpDown_LowGrayCompsentionModeR.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_LowGrayCompsentionModeR.Name = "numericUpDown_LowGrayCompsentionModeR";
            numericUpDown_LowGrayCompsentionModeR.Size = new System.Drawing.Size(68, 21);
            numericUpDown_LowGrayCompsentionModeR.TabIndex = 817;
            numericUpDown_LowGrayCompsentionModeR.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // label_LowAshPayMode
            // 
            label_LowAshPayMode.AutoEllipsis = true;
            label_LowAshPayMode.Location = new System.Drawing.Point(19, 392);
            label_LowAshPayMode.Name = "label_LowAshPayMode";
            label_LowAshPayMode.Size = new System.Drawing.Size(127, 23);
            label_LowAshPayMode.TabIndex = 816;
            label_LowAshPayMode.Text = "低灰补偿模式:";
            label_LowAshPayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PreDriverStrengthRange
            // 
            label_PreDriverStrengthRange.AutoSize = true;
            label_PreDriverStrengthRange.Location = new System.Drawing.Point(576, 345);
            label_PreDriverStrengthRange.Name = "label_PreDriverStrengthRange";
            label_PreDriverStrengthRange.Size = new System.Drawing.Size(53, 12);
            label_PreDriverStrengthRange.TabIndex = 815;
            label_PreDriverStrengthRange.Text = "（0~15）";
            // 
            // numericUpDown_PreDriverStrengthB
            // 
            numericUpDown_PreDriverStrengthB.Location = new System.Drawing.Point(502, 341);
            numericUpDown_PreDriverStrengthB.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_PreDriverStrengthB.Name = "numericUpDown_PreDriverStrengthB";
            numericUpDown_PreDriverStrengthB.Size = new System.Drawing.Size(68, 21);
            numericUpDown_PreDriverStrengthB.TabIndex = 814;
            numericUpDown_PreDriverStrengthB.Value = new decimal(new int[] {4, 0, 0, 0});
            // 
            // numericUpDown_PreDriverStrengthG
            // 
            numericUpDown_PreDriverStrengthG.Location = new System.Drawing.Point(336, 343);
            numericUpDown_PreDriverStrengthG.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_PreDriverStrengthG.Name = "numericUpDown_PreDriverStrengthG";
            numericUpDown_PreDriverStrengthG.Size = new System.Drawing.Size(68, 21);
            numericUpDown_PreDriverStrengthG.TabIndex = 813;
            numericUpDown_PreDriverStrengthG.Value = new decimal(new int[] {4, 0, 0, 0});
            // 
            // numericUpDown_PreDriverStrengthR
            // 
            numericUpDown_PreDriverStrengthR.Location = new System.Drawing.Point(184, 341);
            numericUpDown_PreDriverStrengthR.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_PreDriverStrengthR.Name = "numericUpDown_PreDriverStrengthR";
            numericUpDown_PreDriverStrengthR.Size = new System.Drawing.Size(68, 21);
            numericUpDown_PreDriverStrengthR.TabIndex = 812;
            numericUpDown_PreDriverStrengthR.Value = new decimal(new int[] {4, 0, 0, 0});
            // 
            // label_PredriveStrength
            // 
            label_PredriveStrength.AutoEllipsis = true;
            label_PredriveStrength.Location = new System.Drawing.Point(19, 336);
            label_PredriveStrength.Name = "label_PredriveStrength";
            label_PredriveStrength.Size = new System.Drawing.Size(127, 23);
            label_PredriveStrength.TabIndex = 811;
            label_PredriveStrength.Text = "预驱动强度:";
            label_PredriveStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(576, 423);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(53, 12);
            label7.TabIndex = 810;
            label7.Text = "（0~15）";
            // 
            // comboBox_BPerDriverMode
            // 
            comboBox_BPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_BPerDriverMode.FormattingEnabled = true;
            comboBox_BPerDriverMode.Location = new System.Drawing.Point(502, 366);
            comboBox_BPerDriverMode.Name = "comboBox_BPerDriverMode";
            comboBox_BPerDriverMode.Size = new System.Drawing.Size(68, 20);
            comboBox_BPerDriverMode.TabIndex = 809;
            // 
            // comboBox_GPerDriverMode
            // 
            comboBox_GPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GPerDriverMode.FormattingEnabled = true;
            comboBox_GPerDriverMode.Location = new System.Drawing.Point(336, 366);
            comboBox_GPerDriverMode.Name = "comboBox_GPerDriverMode";
            comboBox_GPerDriverMode.Size = new System.Drawing.Size(68, 20);
            comboBox_GPerDriverMode.TabIndex = 808;
            // 
            // comboBox_RPerDriverMode
            // 
            comboBox_RPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_RPerDriverMode.FormattingEnabled = true;
            comboBox_RPerDriverMode.Location = new System.Drawing.Point(184, 366);
            comboBox_RPerDriverMode.Name = "comboBox_RPerDriverMode";
            comboBox_RPerDriverMode.Size = new System.Drawing.Size(68, 20);
            comboBox_RPerDriverMode.TabIndex = 807;
            // 
            // label_PerDriverMode
            // 
            label_PerDriverMode.AutoEllipsis = true;
            label_PerDriverMode.Location = new System.Drawing.Point(19, 365);
            label_PerDriverMode.Name = "label_PerDriverMode";
            label_PerDriverMode.Size = new System.Drawing.Size(127, 23);
            label_PerDriverMode.TabIndex = 806;
            label_PerDriverMode.Text = "预驱动模式:";
            label_PerDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(502, 419);
            numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            numericUpDown_BLowGrayCompsentionStrength.TabIndex = 805;
            numericUpDown_BLowGrayCompsentionStrength.Value = new decimal(new int[] {4, 0, 0, 0});
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(336, 421);
            numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            numericUpDown_GLowGrayCompsentionStrength.TabIndex = 804;
            numericUpDown_GLowGrayCompsentionStrength.Value = new decimal(new int[] {4, 0, 0, 0});
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(184, 421);
            numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            numericUpDown_RLowGrayCompsentionStrength.TabIndex = 803;
            numericUpDown_RLowGrayCompsentionStrength.Value = new decimal(new int[] {4, 0, 0, 0});
            // 
            // label_LowGayCompensationEnhance
            // 
            label_LowGayCompensationEnhance.AutoEllipsis = true;
            label_LowGayCompensationEnhance.Location = new System.Drawing.Point(19, 424);
            label_LowGayCompensationEnhance.Name = "label_LowGayCompensationEnhance";
            label_LowGayCompensationEnhance.Size = new System.Drawing.Size(127, 23);
            label_LowGayCompensationEnhance.TabIndex = 802;
            label_LowGayCompensationEnhance.Text = "低灰补偿强度:";
            label_LowGayCompensationEnhance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(502, 527);
            checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            checkBox_BDynamicEnergySavingEn.TabIndex = 801;
            checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(336, 529);
            checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            checkBox_GDynamicEnergySavingEn.TabIndex = 800;
            checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(184, 529);
            checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            checkBox_RDynamicEnergySavingEn.TabIndex = 799;
            checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            label_DynamicEnergySavingEn.AutoEllipsis = true;
            label_DynamicEnergySavingEn.Location = new System.Drawing.Point(20, 531);
            label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            label_DynamicEnergySavingEn.TabIndex = 798;
            label_DynamicEnergySavingEn.Text = "动态节能:";
            label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CoupledBlankingModeB
            // 
            comboBox_CoupledBlankingModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_CoupledBlankingModeB.FormattingEnabled = true;
            comboBox_CoupledBlankingModeB.Items.AddRange(new object[] {"0", "1"});
            comboBox_CoupledBlankingModeB.Location = new System.Drawing.Point(502, 113);
            comboBox_CoupledBlankingModeB.Name = "comboBox_CoupledBlankingModeB";
            comboBox_CoupledBlankingModeB.Size = new System.Drawing.Size(68, 20);
            comboBox_CoupledBlankingModeB.TabIndex = 797;
            // 
            // comboBox_CoupledBlankingModeG
            // 
            comboBox_CoupledBlankingModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_CoupledBlankingModeG.FormattingEnabled = true;
            comboBox_CoupledBlankingModeG.Items.AddRange(new object[] {"0", "1"});
            comboBox_CoupledBlankingModeG.Location = new System.Drawing.Point(336, 113);
            comboBox_CoupledBlankingModeG.Name = "comboBox_CoupledBlankingModeG";
            comboBox_CoupledBlankingModeG.Size = new System.Drawing.Size(68, 20);
            comboBox_CoupledBlankingModeG.TabIndex = 796;
            // 
            // comboBox_CoupledBlankingModeR
            // 
            comboBox_CoupledBlankingModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_CoupledBlankingModeR.FormattingEnabled = true;
            comboBox_CoupledBlankingModeR.Items.AddRange(new object[] {"0", "1"});
            comboBox_CoupledBlankingModeR.Location = new System.Drawing.Point(184, 113);
            comboBox_CoupledBlankingModeR.Name = "comboBox_CoupledBlankingModeR";
            comboBox_CoupledBlankingModeR.Size = new System.Drawing.Size(68, 20);
            comboBox_CoupledBlankingModeR.TabIndex = 795;
            // 
            // label_CoupledBlankingMode
            // 
            label_CoupledBlankingMode.AutoSize = true;
            label_CoupledBlankingMode.Location = new System.Drawing.Point(19, 117);
            label_CoupledBlankingMode.Name = "label_CoupledBlankingMode";
            label_CoupledBlankingMode.Size = new System.Drawing.Size(89, 12);
            label_CoupledBlankingMode.TabIndex = 794;
            label_CoupledBlankingMode.Text = "耦合消隐模式：";
            // 
            // label2312
            // 
            label2312.AutoSize = true;
            label2312.Location = new System.Drawing.Point(576, 84);
            label2312.Name = "label2312";
            label2312.Size = new System.Drawing.Size(47, 12);
            label2312.TabIndex = 793;
            label2312.Text = "（0~3）";
            // 
            // numericUpDown_CouplingOptimizationSettingB
            // 
            numericUpDown_CouplingOptimizationSettingB.Location = new System.Drawing.Point(502, 82);
            numericUpDown_CouplingOptimizationSettingB.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_CouplingOptimizationSettingB.Name = "numericUpDown_CouplingOptimizationSettingB";
            numericUpDown_CouplingOptimizationSettingB.Size = new System.Drawing.Size(68, 21);
            numericUpDown_CouplingOptimizationSettingB.TabIndex = 792;
            numericUpDown_CouplingOptimizationSettingB.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // numericUpDown_CouplingOptimizationSettingG
            // 
            numericUpDown_CouplingOptimizationSettingG.Location = new System.Drawing.Point(336, 82);
            numericUpDown_CouplingOptimizationSettingG.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_CouplingOptimizationSettingG.Name = "numericUpDown_CouplingOptimizationSettingG";
            numericUpDown_CouplingOptimizationSettingG.Size = new System.Drawing.Size(68, 21);
            numericUpDown_CouplingOptimizationSettingG.TabIndex = 791;
            numericUpDown_CouplingOptimizationSettingG.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // numericUpDown_CouplingOptimizationSettingR
            // 
            numericUpDown_CouplingOptimizationSettingR.Location = new System.Drawing.Point(184, 82);
            numericUpDown_CouplingOptimizationSettingR.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_CouplingOptimizationSettingR.Name = "numericUpDown_CouplingOptimizationSettingR";
            numericUpDown_CouplingOptimizationSettingR.Size = new System.Drawing.Size(68, 21);
            numericUpDown_CouplingOptimizationSettingR.TabIndex = 790;
            numericUpDown_CouplingOptimizationSettingR.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // label_CouplingOptimizationEnModel
            // 
            label_CouplingOptimizationEnModel.AutoEllipsis = true;
            label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(19, 81);
            label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 23);
            label_CouplingOptimizationEnModel.TabIndex = 789;
            label_CouplingOptimizationEnModel.Text = "耦合优化模式:";
            label_CouplingOptimizationEnModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OpenDetectionVoltageB
            // 
            comboBox_OpenDetectionVoltageB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_OpenDetectionVoltageB.FormattingEnabled = true;
            comboBox_OpenDetectionVoltageB.Items.AddRange(new object[] {"0.2", "0.4", "0.6", "1.6"});
            comboBox_OpenDetectionVoltageB.Location = new System.Drawing.Point(502, 501);
            comboBox_OpenDetectionVoltageB.Name = "comboBox_OpenDetectionVoltageB";
            comboBox_OpenDetectionVoltageB.Size = new System.Drawing.Size(68, 20);
            comboBox_OpenDetectionVoltageB.TabIndex = 768;
            // 
            // comboBox_OpenDetectionVoltageG
            // 
            comboBox_OpenDetectionVoltageG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_OpenDetectionVoltageG.FormattingEnabled = true;
            comboBox_OpenDetectionVoltageG.Items.AddRange(new object[] {"0.2", "0.4", "0.6", "1.6"});
            comboBox_OpenDetectionVoltageG.Location = new System.Drawing.Point(336, 501);
            comboBox_OpenDetectionVoltageG.Name = "comboBox_OpenDetectionVoltageG";
            comboBox_OpenDetectionVoltageG.Size = new System.Drawing.Size(68, 20);
            comboBox_OpenDetectionVoltageG.TabIndex = 767;
            // 
            // comboBox_OpenDetectionVoltageR
            // 
            comboBox_OpenDetectionVoltageR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_OpenDetectionVoltageR.FormattingEnabled = true;
            comboBox_OpenDetectionVoltageR.Items.AddRange(new object[] {"0.2", "0.4", "0.6", "1.6"});
            comboBox_OpenDetectionVoltageR.Location = new System.Drawing.Point(183, 501);
            comboBox_OpenDetectionVoltageR.Name = "comboBox_OpenDetectionVoltageR";
            comboBox_OpenDetectionVoltageR.Size = new System.Drawing.Size(68, 20);
            comboBox_OpenDetectionVoltageR.TabIndex = 766;
            // 
            // label_OpenDetectionVoltage
            // 
            label_OpenDetectionVoltage.AutoEllipsis = true;
            label_OpenDetectionVoltage.Location = new System.Drawing.Point(19, 500);
            label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            label_OpenDetectionVoltage.TabIndex = 765;
            label_OpenDetectionVoltage.Text = "开路检测电压:";
            label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(502, 475);
            comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            comboBox_BConstantCurrentInflectionPoint.TabIndex = 756;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(336, 475);
            comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            comboBox_GConstantCurrentInflectionPoint.TabIndex = 755;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(183, 475);
            comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            comboBox_RConstantCurrentInflectionPoint.TabIndex = 754;
            // 
            // label_ConstantSettings
            // 
            label_ConstantSettings.AutoEllipsis = true;
            label_ConstantSettings.Location = new System.Drawing.Point(19, 474);
            label_ConstantSettings.Name = "label_ConstantSettings";
            label_ConstantSettings.Size = new System.Drawing.Size(127, 23);
            label_ConstantSettings.TabIndex = 748;
            label_ConstantSettings.Text = "恒流拐点:";
            label_ConstantSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_BCurrentGear.FormattingEnabled = true;
            comboBox_BCurrentGear.Location = new System.Drawing.Point(502, 449);
            comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            comboBox_BCurrentGear.Size = new System.Drawing.Size(69, 20);
            comboBox_BCurrentGear.TabIndex = 743;
            // 
            // comboBox_GCurrentGear
            // 
            comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GCurrentGear.FormattingEnabled = true;
            comboBox_GCurrentGear.Location = new System.Drawing.Point(336, 449);
            comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            comboBox_GCurrentGear.Size = new System.Drawing.Size(68, 20);
            comboBox_GCurrentGear.TabIndex = 742;
            // 
            // comboBox_RCurrentGear
            // 
            comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_RCurrentGear.FormattingEnabled = true;
            comboBox_RCurrentGear.Location = new System.Drawing.Point(184, 449);
            comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
            comboBox_RCurrentGear.TabIndex = 741;
            // 
            // label_CurrentLowCompsention
            // 
            label_CurrentLowCompsention.AutoEllipsis = true;
            label_CurrentLowCompsention.Location = new System.Drawing.Point(19, 450);
            label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
            label_CurrentLowCompsention.Size = new System.Drawing.Size(83, 23);
            label_CurrentLowCompsention.TabIndex = 740;
            label_CurrentLowCompsention.Text = "电流档位:";
            label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown6B
            // 
            numericUpDown6B.Location = new System.Drawing.Point(502, 257);
            numericUpDown6B.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown6B.Name = "numericUpDown6B";
            numericUpDown6B.Size = new System.Drawing.Size(68, 21);
            numericUpDown6B.TabIndex = 739;
            numericUpDown6B.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // numericUpDown6G
            // 
            numericUpDown6G.Location = new System.Drawing.Point(336, 255);
            numericUpDown6G.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown6G.Name = "numericUpDown6G";
            numericUpDown6G.Size = new System.Drawing.Size(68, 21);
            numericUpDown6G.TabIndex = 738;
            numericUpDown6G.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(576, 260);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(47, 12);
            label8.TabIndex = 737;
            label8.Text = "（0~3）";
            // 
            // numericUpDown6
            // 
            numericUpDown6.Location = new System.Drawing.Point(184, 255);
            numericUpDown6.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown6.Name = "numericUpDown6";
            numericUpDown6.Size = new System.Drawing.Size(68, 21);
            numericUpDown6.TabIndex = 736;
            numericUpDown6.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // label_LineBreakBlankingAddMode
            // 
            label_LineBreakBlankingAddMode.AutoEllipsis = true;
            label_LineBreakBlankingAddMode.Location = new System.Drawing.Point(19, 255);
            label_LineBreakBlankingAddMode.Name = "label_LineBreakBlankingAddMode";
            label_LineBreakBlankingAddMode.Size = new System.Drawing.Size(127, 23);
            label_LineBreakBlankingAddMode.TabIndex = 735;
            label_LineBreakBlankingAddMode.Text = "消隐增强模式";
            label_LineBreakBlankingAddMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(576, 289);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(53, 12);
            label10.TabIndex = 729;
            label10.Text = "（0~15）";
            // 
            // numericUpDown_BPerDriverTimeSetting
            // 
            numericUpDown_BPerDriverTimeSetting.Location = new System.Drawing.Point(502, 285);
            numericUpDown_BPerDriverTimeSetting.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_BPerDriverTimeSetting.Name = "numericUpDown_BPerDriverTimeSetting";
            numericUpDown_BPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            numericUpDown_BPerDriverTimeSetting.TabIndex = 728;
            // 
            // numericUpDown_GPerDriverTimeSetting
            // 
            numericUpDown_GPerDriverTimeSetting.Location = new System.Drawing.Point(336, 285);
            numericUpDown_GPerDriverTimeSetting.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_GPerDriverTimeSetting.Name = "numericUpDown_GPerDriverTimeSetting";
            numericUpDown_GPerDriverTimeSetting.Size = new System.Drawing.Size(69, 21);
            numericUpDown_GPerDriverTimeSetting.TabIndex = 727;
            // 
            // numericUpDown_RPerDriverTimeSetting
            // 
            numericUpDown_RPerDriverTimeSetting.Location = new System.Drawing.Point(184, 285);
            numericUpDown_RPerDriverTimeSetting.Maximum = new decimal(new int[] {15, 0, 0, 0});
            numericUpDown_RPerDriverTimeSetting.Name = "numericUpDown_RPerDriverTimeSetting";
            numericUpDown_RPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            numericUpDown_RPerDriverTimeSetting.TabIndex = 726;
            // 
            // label_LineBreakBlankingAddLevel
            // 
            label_LineBreakBlankingAddLevel.AutoEllipsis = true;
            label_LineBreakBlankingAddLevel.Location = new System.Drawing.Point(19, 285);
            label_LineBreakBlankingAddLevel.Name = "label_LineBreakBlankingAddLevel";
            label_LineBreakBlankingAddLevel.Size = new System.Drawing.Size(127, 23);
            label_LineBreakBlankingAddLevel.TabIndex = 725;
            label_LineBreakBlankingAddLevel.Text = "消隐增强等级:";
            label_LineBreakBlankingAddLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(576, 175);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(47, 12);
            label13.TabIndex = 712;
            label13.Text = "（0~3）";
            // 
            // numericUpDown_LIEB
            // 
            numericUpDown_LIEB.Location = new System.Drawing.Point(502, 171);
            numericUpDown_LIEB.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_LIEB.Name = "numericUpDown_LIEB";
            numericUpDown_LIEB.Size = new System.Drawing.Size(68, 21);
            numericUpDown_LIEB.TabIndex = 711;
            // 
            // numericUpDown_LIEG
            // 
            numericUpDown_LIEG.Location = new System.Drawing.Point(336, 171);
            numericUpDown_LIEG.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_LIEG.Name = "numericUpDown_LIEG";
            numericUpDown_LIEG.Size = new System.Drawing.Size(68, 21);
            numericUpDown_LIEG.TabIndex = 710;
            // 
            // numericUpDown_LIER
            // 
            numericUpDown_LIER.Location = new System.Drawing.Point(184, 171);
            numericUpDown_LIER.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_LIER.Name = "numericUpDown_LIER";
            numericUpDown_LIER.Size = new System.Drawing.Size(68, 21);
            numericUpDown_LIER.TabIndex = 709;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(576, 146);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(47, 12);
            label12.TabIndex = 708;
            label12.Text = "（0~7）";
            // 
            // comboBox_CouplingBlankingLevelB
            // 
            comboBox_CouplingBlankingLevelB.Location = new System.Drawing.Point(502, 142);
            comboBox_CouplingBlankingLevelB.Maximum = new decimal(new int[] {7, 0, 0, 0});
            comboBox_CouplingBlankingLevelB.Name = "comboBox_CouplingBlankingLevelB";
            comboBox_CouplingBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            comboBox_CouplingBlankingLevelB.TabIndex = 707;
            // 
            // comboBox_CouplingBlankingLevelG
            // 
            comboBox_CouplingBlankingLevelG.Location = new System.Drawing.Point(336, 142);
            comboBox_CouplingBlankingLevelG.Maximum = new decimal(new int[] {7, 0, 0, 0});
            comboBox_CouplingBlankingLevelG.Name = "comboBox_CouplingBlankingLevelG";
            comboBox_CouplingBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            comboBox_CouplingBlankingLevelG.TabIndex = 706;
            // 
            // comboBox_CouplingBlankingLevelR
            // 
            comboBox_CouplingBlankingLevelR.Location = new System.Drawing.Point(184, 143);
            comboBox_CouplingBlankingLevelR.Maximum = new decimal(new int[] {7, 0, 0, 0});
            comboBox_CouplingBlankingLevelR.Name = "comboBox_CouplingBlankingLevelR";
            comboBox_CouplingBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            comboBox_CouplingBlankingLevelR.TabIndex = 705;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(576, 206);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(47, 12);
            label11.TabIndex = 704;
            label11.Text = "（0~7）";
            // 
            // comboBox_ChangeLineBlankingLevelB
            // 
            comboBox_ChangeLineBlankingLevelB.Location = new System.Drawing.Point(502, 201);
            comboBox_ChangeLineBlankingLevelB.Maximum = new decimal(new int[] {7, 0, 0, 0});
            comboBox_ChangeLineBlankingLevelB.Name = "comboBox_ChangeLineBlankingLevelB";
            comboBox_ChangeLineBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            comboBox_ChangeLineBlankingLevelB.TabIndex = 703;
            // 
            // comboBox_ChangeLineBlankingLevelG
            // 
            comboBox_ChangeLineBlankingLevelG.Location = new System.Drawing.Point(336, 201);
            comboBox_ChangeLineBlankingLevelG.Maximum = new decimal(new int[] {7, 0, 0, 0});
            comboBox_ChangeLineBlankingLevelG.Name = "comboBox_ChangeLineBlankingLevelG";
            comboBox_ChangeLineBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            comboBox_ChangeLineBlankingLevelG.TabIndex = 702;
            // 
            // comboBox_ChangeLineBlankingLevelR
            // 
            comboBox_ChangeLineBlankingLevelR.Location = new System.Drawing.Point(184, 201);
            comboBox_ChangeLineBlankingLevelR.Maximum = new decimal(new int[] {7, 0, 0, 0});
            comboBox_ChangeLineBlankingLevelR.Name = "comboBox_ChangeLineBlankingLevelR";
            comboBox_ChangeLineBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            comboBox_ChangeLineBlankingLevelR.TabIndex = 701;
            // 
            // checkBox_ParityScanningEnableB
            // 
            checkBox_ParityScanningEnableB.AutoEllipsis = true;
            checkBox_ParityScanningEnableB.Location = new System.Drawing.Point(502, 564);
            checkBox_ParityScanningEnableB.Name = "checkBox_ParityScanningEnableB";
            checkBox_ParityScanningEnableB.Size = new System.Drawing.Size(62, 23);
            checkBox_ParityScanningEnableB.TabIndex = 679;
            checkBox_ParityScanningEnableB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParityScanningEnableG
            // 
            checkBox_ParityScanningEnableG.AutoEllipsis = true;
            checkBox_ParityScanningEnableG.Location = new System.Drawing.Point(336, 564);
            checkBox_ParityScanningEnableG.Name = "checkBox_ParityScanningEnableG";
            checkBox_ParityScanningEnableG.Size = new System.Drawing.Size(62, 23);
            checkBox_ParityScanningEnableG.TabIndex = 678;
            checkBox_ParityScanningEnableG.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParityScanningEnableR
            // 
            checkBox_ParityScanningEnableR.AutoEllipsis = true;
            checkBox_ParityScanningEnableR.Location = new System.Drawing.Point(184, 564);
            checkBox_ParityScanningEnableR.Name = "checkBox_ParityScanningEnableR";
            checkBox_ParityScanningEnableR.Size = new System.Drawing.Size(62, 23);
            checkBox_ParityScanningEnableR.TabIndex = 677;
            checkBox_ParityScanningEnableR.UseVisualStyleBackColor = true;
            // 
            // label_ParityScanningEnable
            // 
            label_ParityScanningEnable.AutoEllipsis = true;
            label_ParityScanningEnable.Location = new System.Drawing.Point(20, 563);
            label_ParityScanningEnable.Name = "label_ParityScanningEnable";
            label_ParityScanningEnable.Size = new System.Drawing.Size(127, 23);
            label_ParityScanningEnable.TabIndex = 676;
            label_ParityScanningEnable.Text = "奇偶扫描:";
            label_ParityScanningEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LineBreakBlankingModeB
            // 
            comboBox_LineBreakBlankingModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_LineBreakBlankingModeB.FormattingEnabled = true;
            comboBox_LineBreakBlankingModeB.Items.AddRange(new object[] {"0", "1"});
            comboBox_LineBreakBlankingModeB.Location = new System.Drawing.Point(502, 230);
            comboBox_LineBreakBlankingModeB.Name = "comboBox_LineBreakBlankingModeB";
            comboBox_LineBreakBlankingModeB.Size = new System.Drawing.Size(68, 20);
            comboBox_LineBreakBlankingModeB.TabIndex = 653;
            // 
            // comboBox_LineBreakBlankingModeG
            // 
            comboBox_LineBreakBlankingModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_LineBreakBlankingModeG.FormattingEnabled = true;
            comboBox_LineBreakBlankingModeG.Items.AddRange(new object[] {"0", "1"});
            comboBox_LineBreakBlankingModeG.Location = new System.Drawing.Point(336, 230);
            comboBox_LineBreakBlankingModeG.Name = "comboBox_LineBreakBlankingModeG";
            comboBox_LineBreakBlankingModeG.Size = new System.Drawing.Size(68, 20);
            comboBox_LineBreakBlankingModeG.TabIndex = 652;
            // 
            // comboBox_LineBreakBlankingModeR
            // 
            comboBox_LineBreakBlankingModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_LineBreakBlankingModeR.FormattingEnabled = true;
            comboBox_LineBreakBlankingModeR.Items.AddRange(new object[] {"0", "1"});
            comboBox_LineBreakBlankingModeR.Location = new System.Drawing.Point(184, 230);
            comboBox_LineBreakBlankingModeR.Name = "comboBox_LineBreakBlankingModeR";
            comboBox_LineBreakBlankingModeR.Size = new System.Drawing.Size(68, 20);
            comboBox_LineBreakBlankingModeR.TabIndex = 651;
            // 
            // label_LineBreakBlankingMode
            // 
            label_LineBreakBlankingMode.AutoSize = true;
            label_LineBreakBlankingMode.Location = new System.Drawing.Point(19, 234);
            label_LineBreakBlankingMode.Name = "label_LineBreakBlankingMode";
            label_LineBreakBlankingMode.Size = new System.Drawing.Size(89, 12);
            label_LineBreakBlankingMode.TabIndex = 650;
            label_LineBreakBlankingMode.Text = "换行消隐模式：";
            // 
            // label_ColumnBlankingInterval
            // 
            label_ColumnBlankingInterval.AutoSize = true;
            label_ColumnBlankingInterval.Location = new System.Drawing.Point(19, 176);
            label_ColumnBlankingInterval.Name = "label_ColumnBlankingInterval";
            label_ColumnBlankingInterval.Size = new System.Drawing.Size(77, 12);
            label_ColumnBlankingInterval.TabIndex = 642;
            label_ColumnBlankingInterval.Text = "列消隐区间：";
            // 
            // label_CouplingBlankingLevel
            // 
            label_CouplingBlankingLevel.AutoSize = true;
            label_CouplingBlankingLevel.Location = new System.Drawing.Point(19, 148);
            label_CouplingBlankingLevel.Name = "label_CouplingBlankingLevel";
            label_CouplingBlankingLevel.Size = new System.Drawing.Size(89, 12);
            label_CouplingBlankingLevel.TabIndex = 638;
            label_CouplingBlankingLevel.Text = "耦合消隐等级：";
            // 
            // label_ChangeLineBlankingLevel
            // 
            label_ChangeLineBlankingLevel.AutoSize = true;
            label_ChangeLineBlankingLevel.Location = new System.Drawing.Point(19, 206);
            label_ChangeLineBlankingLevel.Name = "label_ChangeLineBlankingLevel";
            label_ChangeLineBlankingLevel.Size = new System.Drawing.Size(89, 12);
            label_ChangeLineBlankingLevel.TabIndex = 634;
            label_ChangeLineBlankingLevel.Text = "换行消隐等级：";
            // 
            // uC_ChipCurrentGain1
            // 
            uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            uC_ChipCurrentGain1.LanguageFileName = "";
            uC_ChipCurrentGain1.LanguageTable = null;
            uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 643);
            uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            uC_ChipCurrentGain1.ProxyLangName = "";
            uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(576, 54);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(47, 12);
            label4.TabIndex = 445;
            label4.Text = "（0~3）";
            // 
            // checkBox_BLineBlankEnhanceModeEn
            // 
            checkBox_BLineBlankEnhanceModeEn.AutoEllipsis = true;
            checkBox_BLineBlankEnhanceModeEn.Location = new System.Drawing.Point(502, 312);
            checkBox_BLineBlankEnhanceModeEn.Name = "checkBox_BLineBlankEnhanceModeEn";
            checkBox_BLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            checkBox_BLineBlankEnhanceModeEn.TabIndex = 364;
            checkBox_BLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLineBlankEnhanceModeEn
            // 
            checkBox_GLineBlankEnhanceModeEn.AutoEllipsis = true;
            checkBox_GLineBlankEnhanceModeEn.Location = new System.Drawing.Point(336, 312);
            checkBox_GLineBlankEnhanceModeEn.Name = "checkBox_GLineBlankEnhanceModeEn";
            checkBox_GLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            checkBox_GLineBlankEnhanceModeEn.TabIndex = 363;
            checkBox_GLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLineBlankEnhanceModeEn
            // 
            checkBox_RLineBlankEnhanceModeEn.AutoEllipsis = true;
            checkBox_RLineBlankEnhanceModeEn.Location = new System.Drawing.Point(184, 312);
            checkBox_RLineBlankEnhanceModeEn.Name = "checkBox_RLineBlankEnhanceModeEn";
            checkBox_RLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            checkBox_RLineBlankEnhanceModeEn.TabIndex = 362;
            checkBox_RLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // label_LineBlankEnhanceModeEn2122
            // 
            label_LineBlankEnhanceModeEn2122.AutoEllipsis = true;
            label_LineBlankEnhanceModeEn2122.Location = new System.Drawing.Point(19, 312);
            label_LineBlankEnhanceModeEn2122.Name = "label_LineBlankEnhanceModeEn2122";
            label_LineBlankEnhanceModeEn2122.Size = new System.Drawing.Size(127, 23);
            label_LineBlankEnhanceModeEn2122.TabIndex = 361;
            label_LineBlankEnhanceModeEn2122.Text = "换行消隐增强模式:";
            label_LineBlankEnhanceModeEn2122.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(502, 50);
            numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(336, 50);
            numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(184, 50);
            numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] {3, 0, 0, 0});
            numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            // 
            // label_LowAshEnhanceUniformity
            // 
            label_LowAshEnhanceUniformity.AutoEllipsis = true;
            label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(19, 50);
            label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
            label_LowAshEnhanceUniformity.TabIndex = 279;
            label_LowAshEnhanceUniformity.Text = "低灰均匀性：";
            label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelB.BackColor = System.Drawing.Color.DodgerBlue;
            labelB.Location = new System.Drawing.Point(522, 14);
            labelB.Name = "labelB";
            labelB.Size = new System.Drawing.Size(29, 25);
            labelB.TabIndex = 215;
            labelB.Tag = "";
            labelB.Text = "B";
            labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelG.BackColor = System.Drawing.Color.LimeGreen;
            labelG.Location = new System.Drawing.Point(356, 14);
            labelG.Name = "labelG";
            labelG.Size = new System.Drawing.Size(29, 25);
            labelG.TabIndex = 214;
            labelG.Tag = "";
            labelG.Text = "G";
            labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR
            // 
            labelR.BackColor = System.Drawing.Color.Red;
            labelR.Location = new System.Drawing.Point(204, 14);
            labelR.Name = "labelR";
            labelR.Size = new System.Drawing.Size(29, 25);
            labelR.TabIndex = 213;
            labelR.Tag = "";
            labelR.Text = "R";
            labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_CFD855AExtend
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.AliceBlue;
            Controls.Add(panel_Expert);
            Controls.Add(panel_Normal);
            Controls.Add(crystalButton_setDefineValue);
            Controls.Add(crystalButton_Advance);
            Controls.Add(crystalButton_Send);
            Name = "UC_CFD855AExtend";
            Size = new System.Drawing.Size(1400, 676);
            Load += new System.EventHandler(UC_CFD555AExtend_Load);
            panel_Expert.ResumeLayout(false);
            panel_Normal.ResumeLayout(false);
            panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LowGrayCompsentionModeB).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LowGrayCompsentionModeG).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LowGrayCompsentionModeR).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_PreDriverStrengthB).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_PreDriverStrengthG).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_PreDriverStrengthR).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_BLowGrayCompsentionStrength).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_GLowGrayCompsentionStrength).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_RLowGrayCompsentionStrength).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_CouplingOptimizationSettingB).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_CouplingOptimizationSettingG).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_CouplingOptimizationSettingR).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown6B).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown6G).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown6).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_BPerDriverTimeSetting).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_GPerDriverTimeSetting).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_RPerDriverTimeSetting).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LIEB).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LIEG).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_LIER).EndInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_CouplingBlankingLevelB).EndInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_CouplingBlankingLevelG).EndInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_CouplingBlankingLevelR).EndInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_ChangeLineBlankingLevelB).EndInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_ChangeLineBlankingLevelG).EndInit();
            ((System.ComponentModel.ISupportInitialize) comboBox_ChangeLineBlankingLevelR).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_BLowAshEnhanceUniformity).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_GLowAshEnhanceUniformity).EndInit();
            ((System.ComponentModel.ISupportInitialize) numericUpDown_RLowAshEnhanceUniformity).EndInit();
            ResumeLayout(false);
        }
    }
}
