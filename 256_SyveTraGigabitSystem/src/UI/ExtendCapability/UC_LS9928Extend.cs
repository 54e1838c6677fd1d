/*
 * A WinForms panel, exported through MEF as a chip-extension base control, edits the LS9928
 * extension settings of a scan board. Assigning ScanBdProp copies the board's chip property into
 * the private working object _extendProperty. The load handler translates option texts, hands that
 * working copy to initilize, wires focus and selection handlers, and replays the gain and gamma
 * handlers. SaveDataParam runs ApplyData, which writes the RGB jump boxes into the working copy,
 * recomputes it, and copies it back into the board's chip property. ScanBdProp therefore has to be
 * set before the control loads and before any save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    [Export(typeof(NewChip.UC_ChipExtendBase))]
    public partial class UC_LS9928Extend : NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Child controls of the Common and Extend tab pages. The code below reads the jump,
        /// compensation and gain controls and the two combo boxes directly.
        /// </summary>
        private CrystalButton crystalButton_SewndData;
        private TabPage tabPage_Extend;
        private GroupBox groupBox_AnotherShadow;
        private Label label_ColUpDriveLimit;
        private NumericUpDown numericUpDown_ColUpDriveThree;
        private NumericUpDown numericUpDown_ColUpDriveTwo;
        private NumericUpDown numericUpDown_ColUpDriveOne;
        private Label label_ColUpDrive;
        private Label label15;
        private NumericUpDown numericUpDown_ModePinControlThree;
        private NumericUpDown numericUpDown_ModePinControlTwo;
        private Label label_EliminateTheWordGhost;
        private NumericUpDown numericUpDown_ModePinControlOne;
        private Label label_ModePinControl;
        private NumericUpDown numericUpDown_ColEliminateUpPointOne;
        private NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        private Label label_CourrentThresholdVoltageLimit;
        private NumericUpDown numericUpDown_ColEliminateUpPointThree;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        private Label label_ColEliminateUpPointLimit;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        private Label label_CourrentThresholdVoltage;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private GroupBox groupBox_AnotherConfig;
        private Label label_Frequence;
        private TextBox textBox_Frame;
        private Label label_Frame;
        private Label label_3dRange;
        private CheckBox checkBox_IsNewPcbVersion;
        private Label label_PrePullParameterArange;
        private NumericUpDown numericUpDown_3DParam;
        private Label label_3DParam;
        private CrystalButton crystalButton_Conpensate;
        private Label label_ErrorBegin;
        private Label label_PrePullParameter;
        private CrystalButton crystalButton_LoadTestData;
        private CheckBox checkBox_32Port9929;
        private TextBox textBox_Conpensate;
        private CheckBox checkBox_PassThrough;
        private Label label_ErrorStartValue;
        private NumericUpDown numericUpDown_GreenDataPhase;
        private CheckBox checkBox_RowJiangPing;
        private NumericUpDown numericUpDownVal2;
        private Label label_ConpenSation;
        private NumericUpDown numericUpDown_ErrorBegin;
        private Label label_RedDataPhaseLimit;
        private NumericUpDown numericUpDown_RedDataPhase;
        private Label label_GreenDataPhase;
        private NumericUpDown numericUpDown_FixValue;
        private Label label_FixValue;
        private NumericUpDown numericUpDown_ROScale;
        private Label label_ROScale;
        private NumericUpDown numericUpDownVal1;
        private NumericUpDown numericUpDownVal0;
        private GroupBox groupBox_RowConfig;
        private CrystalButton crystalButton_LineClockPhaseDefual;
        private NumericUpDown numericUpDown_TotalNumber;
        private Label label_TotalNumber;
        private Label label_LineOutPutDalayLimit;
        private NumericUpDown numericUpDown_LineOutPutDalay;
        private Label label_LineOutPutDalay;
        private Label label_LineDutyCycleLimit;
        private Label label_LineDutyCycle;
        private ComboBoxWithTooltip comboBoxWithTooltip_LineDutyCycle;
        private Label label_LineClockPhaseLimit;
        private NumericUpDown numericUpDown_LineClockPhase;
        private Label label_LineClockPhase;
        private Label label_RowMergeModeLimit;
        private NumericUpDown numericUpDown_RowMergeMode;
        private Label label_RowMergeMode;
        private NumericUpDown numericUpDown_StartScanFour;
        private NumericUpDown numericUpDown_StartColorFour;
        private Label label_StartScanLimit;
        private NumericUpDown numericUpDown_StartScanThree;
        private NumericUpDown numericUpDown_StartScanTwo;
        private NumericUpDown numericUpDown_StartScanOne;
        private Label label_StartScan;
        private Label label_StartColorLimit;
        private NumericUpDown numericUpDown_StartColorThree;
        private NumericUpDown numericUpDown_StartColorTwo;
        private NumericUpDown numericUpDown_StartColorOne;
        private Label label_StartColor;
        private TabPage tabPage_Common;
        private CrystalButton crystalButton_DefaultGamma;
        private Label label_HighGrayCompsention;
        private Label label_contrast;
        private Label label_LowGrayCompsention;
        private TextBox textBox_contrast;
        private NumericUpDown textBox_GammaStep;
        private Label label_GammaStep;
        private Label label_MaxGama;
        private TextBox textBox_MaxGama;
        private Label label_minGama;
        private NumericUpDown numericUpDown_FirstLineBlue;
        private TextBox textBox_minGama;
        private NumericUpDown numericUpDown_FirstLineGreen;
        private Label label_FirstLineRedL;
        private ComboBox comboBox_GraySelect;
        private Label label_GrayIndex;
        private NumericUpDown numericUpDown_FirstLineRed;
        private Label label_FirstCompsation;
        private TextBox textBox_redJumpTwo;
        private TextBox textBox_greenJumpFour;
        private TextBox textBox_blueJumpTwo;
        private TextBox textBox_redJumpThree;
        private TextBox textBox_greenJumpThree;
        private TextBox textBox_blueJumpFour;
        private TextBox textBox_redJumpFour;
        private TextBox textBox_greenJumpTwo;
        private TextBox textBox_blueJumpThree;
        private GroupBox groupBox_NormalSet;
        private ComboBox comboBox_LeakageTotal;
        private Label label_LeakageTotal;
        private ComboBoxWithTooltip comboBoxWithTooltip_BankPreset;
        private Label label_BankPreset;
        private Label label_UnderEliminateGhosting;
        private NumericUpDown numericUpDown_ColUpVoltateOne;
        private Label label__ColUpVoltateLimit;
        private NumericUpDown numericUpDown_ColUpVoltateThree;
        private NumericUpDown numericUpDown_ColUpVoltateTwo;
        private GroupBox groupBox_Gain;
        private Label label_BGainUnit;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        private FloatNumberTextbox floatNumberTextbox_BlueGain;
        private FloatNumberTextbox floatNumberTextbox_GreenGain;
        private FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private TabControl tabControl_Extend;
        private ComboBox comboBox_RGBSort;
        private Label label_RGBSort;
        private Label label_HighGrayRange;
        private Label label_LowGrayRange;
        private Label label_lowGrayOffsetCompsentionRange;
        private Label label_LowGrayOffsetCompsention;
        private TextBox textBox_redJumpOne;
        private TextBox textBox_greenJumpOne;
        private TextBox textBox_blueJumpOne;
        private CheckBox checkBox_GammaParameter;
        private Panel panel_GammaParan;
        private CheckBox checkBox_HighFrequence;
        private ComboBoxWithTooltip comboBoxWithTooltip_EliminateModle;
        private Label label_EliminateModle;
        private NumericUpDown numericUpDown_LineCharge;
        private Label label_LineCharge9929;
        private Label label_LineChargeval;
        private NumericUpDown numericUpDown_maxBrightValue;
        private Label label14;
        private Label label_maxBrightValue;
        private TextBox textBox_sysClkAndPhase;
        private Label label_sysClkAndPhase;
        private Label label_MHz;
        private ComboBoxWithTooltip comboBox_StartRefresh;
        private ComboBoxWithTooltip comboBox_highNumber;
        private Label label_highNumber;
        private Label label_Hz;
        private Label label_StartRefresh;
        private CheckBox checkBox_Is9929Simplied;
        private Label label_TotalNumberRange;

        private int BANKLIMIT = 5;
        /// <summary>
        /// Working copy that every edit goes into. The scan board sees the changes only when
        /// ApplyData copies this object back.
        /// </summary>
        public ChipLS9928ExtendProperty _extendProperty = new ChipLS9928ExtendProperty();
        /// <summary>
        /// Stays null until ScanBdProp is assigned. ApplyData dereferences it with no check, so a
        /// save before assignment fails.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;

        public override ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                // The value itself must not be null, because its ChipPropey is read at once.
                // Copying into the existing working object, instead of keeping a reference to the
                // board's property, keeps unsaved edits off the board. If the chip property is
                // null or of another type, the working copy keeps its previous values, but the
                // board reference below is still replaced.
                if (value.ChipPropey != null && value.ChipPropey is ChipLS9928ExtendProperty)
                {
                    (value.ChipPropey as ChipLS9928ExtendProperty).CopyTo(_extendProperty);
                }
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// Display texts for the eliminate-mode and bank-preset lists. Translate overwrites each
        /// entry in place by index, so the nine and seven entries must stay in the same order as
        /// its lookup keys.
        /// </summary>
        string[] _eliminateModle = new string[] { "最强", "关闭", "增强", "减弱", "最弱", "默认", "模式4", "模式5", "模式6" };
        string[] _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };
        private bool _textValueIsChanged = false;
        private bool _isChangeValue = false;
        /// <summary>
        /// Set to true at the start of the load handler and back to false only after the replayed
        /// handlers have run.
        /// </summary>
        private bool _isIntial = false; // 窗口是否正在初始化

        /// <summary>
        /// Language table cached from LanguageTable; UpdateLanguage and Translate both refresh it.
        /// </summary>
        System.Collections.Hashtable _hsTable = null;
        private IContainer components = null;

        public UC_LS9928Extend()
        {
            InitializeComponent();
            // The chip type is assigned after the designer controls exist, so it is already set
            // when the control is first loaded.
            ChipType = SyveTra.GigabitSystem.Common.ChipType.TYPE_LS9928;
        }

        private void UC_LS9928Extend_Load(object sender, EventArgs e)
        {            
            _isIntial = true;
            UpdateLanguage();
            // The total-number display depends on the board's decoder type, so it is refreshed
            // only when a board has already been assigned.
            if (_scanBdProp != null)
            {
                UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
            }
            // Runs after the language update and before the handlers are attached, so filling the
            // controls here does not fire the LostFocus or SelectedIndexChanged handlers wired
            // below.
            initilize(_extendProperty);

            // Each handler is detached before it is attached again, so a second Load on the same
            // instance still leaves exactly one subscription per event.
            floatNumberTextbox_RedGain.LostFocus -= floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus -= floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus -= floatNumberTextbox_BlueGain_LostFocus;
            floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;
            comboBox_LeakageTotal.SelectedIndexChanged -= comboBox_LeakageTotal_SelectedIndexChanged;
            comboBox_GraySelect.SelectedIndexChanged -= comboBox_GraySelect_SelectedIndexChanged;
            comboBox_LeakageTotal.SelectedIndexChanged += comboBox_LeakageTotal_SelectedIndexChanged;
            comboBox_GraySelect.SelectedIndexChanged += comboBox_GraySelect_SelectedIndexChanged;
            // The handlers are invoked with null sender and null arguments, so they must not rely
            // on either parameter.
            hScrollBar_RGain_Scroll(null, null); //因为缓存赋值，但是没有出发对应的事件
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
            checkBox_GammaParameter_CheckedChanged(null, null);
            // Cleared only on normal completion. An exception in any step above would leave the
            // flag set to true.
            _isIntial = false;
        }

        /// <summary>
        /// Looks up each option text by a fixed key and uses the current entry as the fallback when
        /// the key is missing. Because the fallback is the already-translated text, calling this
        /// again after a language switch with a missing key keeps the earlier translation instead
        /// of restoring the default.
        /// </summary>
        private void Translate()
        {
            _hsTable = LanguageTable;
            _eliminateModle[0] = GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);
            _bankPreset[0] = GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// The order of the steps matters. The jump values must be written before
        /// UpdateParamaters(false) and Initailize(true) recompute the working copy, and only the
        /// recomputed result is copied to the board. If the board's ChipPropey is not an LS9928
        /// extension property, the as-cast passes null to CopyTo.
        /// </summary>
        public void ApplyData()
        {
            SetRGBJump();
            _extendProperty.UpdateParamaters(false);
            _extendProperty.Initailize(true);
            // Copies into the board's existing chip-property object rather than replacing it, so
            // other holders of that object see the new values.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9928ExtendProperty);
        }

        /// <summary>
        /// Saving only applies the working copy to the board. Nothing else is persisted here.
        /// </summary>
        public override void SaveDataParam()
        {
            ApplyData();
        }
        /// <summary>
        /// The compensation text must parse as a whole number. Otherwise the box is reset to 6000
        /// and the property is left unchanged; for example, "6000.5" or "" triggers the reset,
        /// while "-12" is accepted as -12.0. The value then goes to both the CompensateValue field
        /// and UpdateConpensate.
        /// </summary>
        private void SetCompsentaValue()
        {
            int result;
            if (!int.TryParse(textBox_Conpensate.Text, out result))
            {
                textBox_Conpensate.Text = "6000";
                return;
            }
            // The integer check above has already passed, so this conversion cannot fail and
            // always yields a whole number.
            double val=Convert.ToDouble(textBox_Conpensate.Text);
            _extendProperty.CompensateValue = val;
            _extendProperty.UpdateConpensate(val);
        }
        private void UpdateLanguage()
        {
            _hsTable = LanguageTable;
            Translate();
        }
        /// <summary>
        /// Parses all twelve jump boxes before writing any of them. One unparsable or out-of-range
        /// box, including an empty one, abandons the whole update, so no channel is left half
        /// changed. Exceptions other than format and overflow errors are not caught and propagate
        /// to the caller.
        /// </summary>
        private void SetRGBJump()
        {
            double rj0, rj1, rj2, rj3, gj0, gj1, gj2, gj3, bj0, bj1, bj2, bj3;
            try
            {
                rj0 = Convert.ToDouble(textBox_redJumpOne.Text);
                rj1 = Convert.ToDouble(textBox_redJumpTwo.Text);
                rj2 = Convert.ToDouble(textBox_redJumpThree.Text);
                rj3 = Convert.ToDouble(textBox_redJumpFour.Text);

                gj0 = Convert.ToDouble(textBox_greenJumpOne.Text);
                gj1 = Convert.ToDouble(textBox_greenJumpTwo.Text);
                gj2 = Convert.ToDouble(textBox_greenJumpThree.Text);
                gj3 = Convert.ToDouble(textBox_greenJumpFour.Text);

                bj0 = Convert.ToDouble(textBox_blueJumpOne.Text);
                bj1 = Convert.ToDouble(textBox_blueJumpTwo.Text);
                bj2 = Convert.ToDouble(textBox_blueJumpThree.Text);
                bj3 = Convert.ToDouble(textBox_blueJumpFour.Text);
            }
            catch (FormatException)
            {
                return;
            }
            catch (OverflowException)
            {
                return;
            }
            //0:red,1:green,2:blue
            _extendProperty.FixedJump(0, rj1, rj2, rj3, rj0);
            // As with red, the first box's value is passed last, after the second to fourth boxes.
            // For example, boxes holding 1, 2, 3 and 4 produce FixedJump(1, 2, 3, 4, 1).
            _extendProperty.FixedJump(1, gj1, gj2, gj3, gj0);
            _extendProperty.FixedJump(2, bj1, bj2, bj3, bj0);
        }
    }
}
