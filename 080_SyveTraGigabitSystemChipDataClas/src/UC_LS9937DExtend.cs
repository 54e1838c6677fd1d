/*
 * Hosts the LS9937D extended-settings panel, which the composition attribute exports as a
 * UC_ChipExtendBase. The constructor seeds two display-text arrays and a ChipLS9937DExtendProperty
 * before the designer builds the controls. On Load the panel translates those arrays, adjusts
 * visibility for the scan board's decode type, wires the gain text boxes and syncs them from their
 * scroll bars. Initilize then copies every value of a ChipLSExtendProperty into the matching
 * controls while _isChangeValue is raised, so change handlers such as the low-power one skip their
 * write-back. The two flags _isIntial and _isChangeValue are shared with the base class and are
 * raised only for the length of those two passes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9937DExtend : UC_LSExtend
    {
        #region private data
        /// <summary>
        /// Designer container for components that need disposal; the rest of this region holds the
        /// designer-created controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Most settings below come as red, green and blue triples named R/G/B; Initilize fills
        /// each triple from properties suffixed One/Two/Three (or R/G/B), in that order.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_TotalNumber;
        private System.Windows.Forms.Label label_TotalNumber;
        private System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_BrightnessMaximumUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_BrightnessMaximum;
        private System.Windows.Forms.Label label_TheBrightness;
        /// <summary>
        /// The two jump-gray boxes share one range label and are filled by Initilize through
        /// Convert.ToDecimal, unlike the other numeric boxes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_JumpGrayCompensationTwo;
        private System.Windows.Forms.Label label_JumpGrayCompensationOneOrTwoRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_JumpGrayCompensationOne;
        private System.Windows.Forms.Label label_JumpGrayCompensationOneOrTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayColorCompensation;
        private System.Windows.Forms.Label label_LowGrayColorCompensationUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayColorCompensation;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BVC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GVC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RVC1;
        private System.Windows.Forms.Label label_VC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingLevel;
        private System.Windows.Forms.Label label_BlankingLevelRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.Label label_CouplingOptimizationOneRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCaterpillarOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCaterpillarOptimization;
        private System.Windows.Forms.Label label_CaterpillarOptimizationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCaterpillarOptimization;
        private System.Windows.Forms.Label label_CaterpillarOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTimeDivisionOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTimeDivisionOpen;
        private System.Windows.Forms.Label label_TimeDivisionOpenRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTimeDivisionOpen;
        private System.Windows.Forms.Label label_TimeDivisionOpen;
        private System.Windows.Forms.Label label_PictureOptimizationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_PictureOptimization;
        /// <summary>
        /// Declared as a Label despite its checkBox_ prefix; the picture-optimization value itself
        /// lives in numericUpDown_PictureOptimization.
        /// </summary>
        private System.Windows.Forms.Label checkBox_TakePhotosOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BMiddleGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GMiddleGrayColorCompensation;
        private System.Windows.Forms.Label label_MiddleGrayColorCompensationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RMiddleGrayColorCompensation;
        private System.Windows.Forms.Label label_MiddleGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BColumnClampSwitch;
        private System.Windows.Forms.NumericUpDown numericUpDown_GColumnClampSwitch;
        private System.Windows.Forms.Label label_ColumnClampSwitchRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RColumnClampSwitch;
        private System.Windows.Forms.Label label_ColumnClampSwitch;
        private System.Windows.Forms.NumericUpDown numericUpDown_BHighGraySacleCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GHighGraySacleCompensation;
        private System.Windows.Forms.Label label_HighGraySacleCompensationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RHighGraySacleCompensation;
        private System.Windows.Forms.Label label_HighGraySacleCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstScanDarkCompensation;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstScanDarkCompensation;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensation;
        private System.Windows.Forms.Label label_3DParamRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private System.Windows.Forms.NumericUpDown numericUpDown_CommunicationPWMLow;
        private System.Windows.Forms.Label label_CommunicationPWMRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_CommunicationPWMHigh;
        private System.Windows.Forms.Label label_CommunicationPWM;
        private System.Windows.Forms.Label label_MinPWMRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_MinPWM;
        private System.Windows.Forms.Label label_MinPlus;
        private System.Windows.Forms.Label label_ScanTimes;
        /// <summary>
        /// Public, unlike most controls here, and a GroupBox despite its label_ prefix; the gain
        /// scroll bars and text boxes below are public as well.
        /// </summary>
        public System.Windows.Forms.GroupBox label_Gain;
        public System.Windows.Forms.CheckBox checkBox_WhiteBalance;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        /// <summary>
        /// Each gain scroll bar is paired with the FloatNumberTextbox of the same colour; Initilize
        /// writes the same number into both, and Load replays the scroll handlers to keep them in
        /// step.
        /// </summary>
        public System.Windows.Forms.HScrollBar hScrollBar_BCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_GCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_RCurrentGain;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_RCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_BCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_GCurrentGain;
        /// <summary>
        /// Each column-blanking combo box is refilled by InitCombobox with exactly the two entries
        /// of _eliminateModle.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BColumnBlankingMode;
        private System.Windows.Forms.ComboBox comboBox_GColumnBlankingMode;
        private System.Windows.Forms.ComboBox comboBox_RColumnBlankingMode;
        private System.Windows.Forms.Label label_BlankingMod;
        private System.Windows.Forms.Label label_FieldFrequencyRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_Fieldfreqency;
        private System.Windows.Forms.Label label_slowopen1616;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen3R;
        private System.Windows.Forms.Label label_SlowOpen3;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen2B;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen2G;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen2R;
        private System.Windows.Forms.Label label_SlowOpen2;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowOpen1R;
        private System.Windows.Forms.Label label_SlowOpen1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GearCurrentB;
        private System.Windows.Forms.NumericUpDown numericUpDown_GearCurrentG;
        private System.Windows.Forms.NumericUpDown numericUpDown_GearCurrentR;
        private System.Windows.Forms.Label label_GearCurrent;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampSwitchB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampSwitchG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampSwitchR;
        private System.Windows.Forms.Label label_LowAshClampSwitch;
        private System.Windows.Forms.Label label_LowAshClampOpenPosition;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampOpenPositionB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampOpenPositionG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampOpenPositionR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampClosePositionB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampClosePositionG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshClampClosePositionR;
        private System.Windows.Forms.Label label_LowAshClampClosePosition;
        private System.Windows.Forms.NumericUpDown numericUpDown_MREFB;
        private System.Windows.Forms.NumericUpDown numericUpDown_MREFG;
        private System.Windows.Forms.NumericUpDown numericUpDown_MREFR;
        private System.Windows.Forms.Label label_M_MREF;
        private System.Windows.Forms.NumericUpDown numericUpDown_SV_DETB;
        private System.Windows.Forms.NumericUpDown numericUpDown_SV_DETG;
        private System.Windows.Forms.NumericUpDown numericUpDown_SV_DETR;
        private System.Windows.Forms.Label label_SV_DET;
        private System.Windows.Forms.NumericUpDown numericUpDown_V_DET1_OPEN_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_V_DET1_OPEN_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_V_DET1_OPEN_R;
        private System.Windows.Forms.Label label_V_DET1_OPEN;
        private System.Windows.Forms.NumericUpDown numericUpDown_V_DET2_OPEN_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_V_DET2_OPEN_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_V_DET2_OPEN_R;
        private System.Windows.Forms.Label label_V_DET2_OPEN;
        private System.Windows.Forms.Label label_ElectricityAmend;
        /// <summary>
        /// Bound in Initilize to HighFrequenceStatus, checked only when that byte equals 0x01.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Mirrors CorrectionState directly as a bool.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox_CorrectionEnable;
        private System.Windows.Forms.Label label_VC1031;
        private System.Windows.Forms.Label label_slowopen363;
        private System.Windows.Forms.Label label_slowopen26;
        private System.Windows.Forms.Label label_lowGrayqianwei;
        private System.Windows.Forms.Label label_vdet1opens12123;
        private System.Windows.Forms.Label label_vdet1opens12;
        private System.Windows.Forms.Label label_svdet;
        private System.Windows.Forms.Label label_mmrefs;
        private System.Windows.Forms.Label label_lowqopensetting23;
        private System.Windows.Forms.Label label_lowqopensetting;
        #endregion
        #region 构造函数
        /// <summary>
        /// Fills the mode and preset text arrays and the chip type before InitializeComponent, so
        /// anything the designer code or base class reads from them already exists; Translate later
        /// replaces the entries in place rather than the arrays.
        /// </summary>
        public UC_LS9937DExtend()
        {
            // Two entries, index 0 and 1, which are the only indexes InitCombobox can select.
            _eliminateModle = new string[]{"关闭","开启" };
            // Seven preset entries, indexes 0 to 6, each given its own language key in Translate.
            _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };
            ChipType = SyveTra.GigabitSystem.Common.ChipType.LS9937D;
            // Fresh property object that checkBox_LowPower_CheckedChanged writes into; while it is
            // null that handler does nothing.
            _extendProperty = new ChipLS9937DExtendProperty();
            InitializeComponent();
        }
        #endregion
        #region 事件 
        /// <summary>
        /// Load-time setup runs with _isIntial raised so handlers fired by translation or by the
        /// replayed scroll events can tell they are part of initialisation rather than user edits.
        /// </summary>
        private void UC_LS9937DExtend_Load(object sender, EventArgs e)
        {
            _isIntial = true;
            // Translation comes first so any combo boxes filled later show the translated texts.
            Translate();
            // Visibility depends on the decode type of the scan board's module, so it is skipped
            // when no scan board property has been assigned yet.
            if(_scanBdProp != null)
            {
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }
            // Removing each LostFocus handler before adding it keeps exactly one subscription per
            // text box even if Load runs more than once; removing a handler that is not attached
            // is a no-op.
            floatNumberTextbox_RCurrentGain.LostFocus -= floatNumberTextbox_RCurrentGain_LostFocus;
            floatNumberTextbox_GCurrentGain.LostFocus -= floatNumberTextbox_GCurrentGain_LostFocus;
            floatNumberTextbox_BCurrentGain.LostFocus -= floatNumberTextbox_BCurrentGain_LostFocus;
            floatNumberTextbox_RCurrentGain.LostFocus += floatNumberTextbox_RCurrentGain_LostFocus;
            floatNumberTextbox_GCurrentGain.LostFocus += floatNumberTextbox_GCurrentGain_LostFocus;
            floatNumberTextbox_BCurrentGain.LostFocus += floatNumberTextbox_BCurrentGain_LostFocus;
            // The replay is skipped in the designer, where no chip data is loaded.
            if (!DesignMode)
            {
                // Calls the gain scroll handlers directly with null sender and args, so those
                // handlers must not rely on either argument.
                hScrollBar_RCurrentGain_Scroll(null, null);
                hScrollBar_GCurrentGain_Scroll(null, null);
                hScrollBar_BCurrentGain_Scroll(null, null);
            }
            // Cleared only on normal completion; an exception above would leave the flag raised.
            _isIntial = false;
        }

        /// <summary>
        /// Rebuilds the display texts from the current language table, passing each entry's present
        /// text as the third argument of GetLangControlText.
        /// </summary>
        public override void Translate()
        {
            // Caches the table in _hsTable so the lookups below and later calls use the same
            // table.
            _hsTable = LanguageTable;
            // Entries are overwritten in place; combo boxes already filled keep their old text
            // until InitCombobox runs again.
            _eliminateModle[0] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "OpenMode", _eliminateModle[1]);
            _bankPreset[0] = this.GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = this.GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = this.GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = this.GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = this.GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = this.GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = this.GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }
        #endregion
        #region 功能函数
        /// <summary>
        /// Copies an extended property set into the controls, after the base class has applied its
        /// own part.
        /// </summary>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            base.Initilize(extendProp);
            // Raised for the whole copy so handlers that check _isChangeValue, such as
            // checkBox_LowPower_CheckedChanged, do not push the values straight back into
            // _extendProperty.
            _isChangeValue = true;
            // With no scan board property nothing is copied and every control keeps its previous
            // value.
            if (ScanBdProp != null)
            {
                SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                SetNumericUpDownControlValue(numericUpDown_PictureOptimization, extendProp.TakePicturesOptimization);
                // Red, green and blue boxes take the One, Two and Three properties respectively;
                // the same order holds for every triple below.
                SetNumericUpDownControlValue(numericUpDown_RTimeDivisionOpen, extendProp.TimeDivisionOpenOne);
                SetNumericUpDownControlValue(numericUpDown_GTimeDivisionOpen, extendProp.TimeDivisionOpenTwo);
                SetNumericUpDownControlValue(numericUpDown_BTimeDivisionOpen, extendProp.TimeDivisionOpenThree);
                SetNumericUpDownControlValue(numericUpDown_RCaterpillarOptimization, extendProp.CaterpillarOptimizationOne);
                SetNumericUpDownControlValue(numericUpDown_GCaterpillarOptimization, extendProp.CaterpillarOptimizationTwo);
                SetNumericUpDownControlValue(numericUpDown_BCaterpillarOptimization, extendProp.CaterpillarOptimizationThree);
                SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, extendProp.CouplingOptimizationOneOne);
                SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, extendProp.CouplingOptimizationOneTwo);
                SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, extendProp.CouplingOptimizationOneThree);

                SetNumericUpDownControlValue(numericUpDown_RBlankingLevel, extendProp.BlankingLevelOne);
                SetNumericUpDownControlValue(numericUpDown_GBlankingLevel, extendProp.BlankingLevelTwo);
                SetNumericUpDownControlValue(numericUpDown_BBlankingLevel, extendProp.BlankingLevelThree);

                SetNumericUpDownControlValue(numericUpDown_RVC1, extendProp.VC1One);
                SetNumericUpDownControlValue(numericUpDown_GVC1, extendProp.VC1Two);
                SetNumericUpDownControlValue(numericUpDown_BVC1, extendProp.VC1Three);


                SetNumericUpDownControlValue(numericUpDown_SlowOpen1R, extendProp.SlowOpen1One);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen1G, extendProp.SlowOpen1Two);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen1B, extendProp.SlowOpen1Three);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen2R, extendProp.SlowOpen2One);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen2G, extendProp.SlowOpen2Two);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen2B, extendProp.SlowOpen2Three);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen3R, extendProp.SlowOpen3One);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen3G, extendProp.SlowOpen3Two);
                SetNumericUpDownControlValue(numericUpDown_SlowOpen3B, extendProp.SlowOpen3Three);

                SetNumericUpDownControlValue(numericUpDown_LowAshClampSwitchR, extendProp.LowAshClampSwitchR);
                SetNumericUpDownControlValue(numericUpDown_LowAshClampSwitchG, extendProp.LowAshClampSwitchG);
                SetNumericUpDownControlValue(numericUpDown_LowAshClampSwitchB, extendProp.LowAshClampSwitchB);

                SetNumericUpDownControlValue(numericUpDown_LowAshClampOpenPositionR, extendProp.LowAshClampOpenPositionR);
                SetNumericUpDownControlValue(numericUpDown_LowAshClampOpenPositionG, extendProp.LowAshClampOpenPositionG);
                SetNumericUpDownControlValue(numericUpDown_LowAshClampOpenPositionB, extendProp.LowAshClampOpenPositionB);

                SetNumericUpDownControlValue(numericUpDown_LowAshClampClosePositionR, extendProp.LowAshClampClosePositionR);
                SetNumericUpDownControlValue(numericUpDown_LowAshClampClosePositionG, extendProp.LowAshClampClosePositionG);
                SetNumericUpDownControlValue(numericUpDown_LowAshClampClosePositionB, extendProp.LowAshClampClosePositionB);

                SetNumericUpDownControlValue(numericUpDown_MREFR, extendProp.M_MREFR);

                SetNumericUpDownControlValue(numericUpDown_MREFG, extendProp.M_MREFG);

                SetNumericUpDownControlValue(numericUpDown_MREFB, extendProp.M_MREFB);

                SetNumericUpDownControlValue(numericUpDown_SV_DETR, extendProp.SV_DETR);

                SetNumericUpDownControlValue(numericUpDown_SV_DETG, extendProp.SV_DETG);

                SetNumericUpDownControlValue(numericUpDown_SV_DETB, extendProp.SV_DETB);

                SetNumericUpDownControlValue(numericUpDown_V_DET1_OPEN_R, extendProp.V_DET1_OPEN_R);

                SetNumericUpDownControlValue(numericUpDown_V_DET1_OPEN_G, extendProp.V_DET1_OPEN_G);

                SetNumericUpDownControlValue(numericUpDown_V_DET1_OPEN_B, extendProp.V_DET1_OPEN_B);

                SetNumericUpDownControlValue(numericUpDown_V_DET2_OPEN_R, extendProp.V_DET2_OPEN_R);

                SetNumericUpDownControlValue(numericUpDown_V_DET2_OPEN_G, extendProp.V_DET2_OPEN_G);

                SetNumericUpDownControlValue(numericUpDown_V_DET2_OPEN_B, extendProp.V_DET2_OPEN_B);

                SetNumericUpDownControlValue(numericUpDown_BrightnessMaximum, extendProp.MaxBrightness);

                SetNumericUpDownControlValue(numericUpDown_RTheFirstScanDarkCompensation, extendProp.FirstLineRed);
                SetNumericUpDownControlValue(numericUpDown_GTheFirstScanDarkCompensation, extendProp.FirstLineGreen);
                SetNumericUpDownControlValue(numericUpDown_BTheFirstScanDarkCompensation, extendProp.FirstLineBlue);

                SetNumericUpDownControlValue(numericUpDown_RLowGrayColorCompensation, extendProp.LowGrayColorCompensationOne);
                SetNumericUpDownControlValue(numericUpDown_GLowGrayColorCompensation, extendProp.LowGrayColorCompensationTwo);
                SetNumericUpDownControlValue(numericUpDown_BLowGrayColorCompensation, extendProp.LowGrayColorCompensationThree);
                // These two values go through Convert.ToDecimal before being set, unlike the other
                // settings.
                SetNumericUpDownControlValue(numericUpDown_JumpGrayCompensationOne, Convert.ToDecimal(extendProp.JumpGrayCompensationOne));
                SetNumericUpDownControlValue(numericUpDown_JumpGrayCompensationTwo, Convert.ToDecimal(extendProp.JumpGrayCompensationTwo));

                SetNumericUpDownControlValue(numericUpDown_RMiddleGrayColorCompensation, extendProp.MidGrayColorCompensationOne);
                SetNumericUpDownControlValue(numericUpDown_GMiddleGrayColorCompensation, extendProp.MidGrayColorCompensationTwo);
                SetNumericUpDownControlValue(numericUpDown_BMiddleGrayColorCompensation, extendProp.MidGrayColorCompensationThree);

                SetNumericUpDownControlValue(numericUpDown_RHighGraySacleCompensation, extendProp.HighGraySacleCompensationOne);
                SetNumericUpDownControlValue(numericUpDown_GHighGraySacleCompensation, extendProp.HighGraySacleCompensationTwo);
                SetNumericUpDownControlValue(numericUpDown_BHighGraySacleCompensation, extendProp.HighGraySacleCompensationThree);

                // Assigning Checked here can raise CheckedChanged, which is why _isChangeValue is
                // already raised.
                checkBox_CorrectionEnable.Checked = extendProp.CorrectionState;

                SetNumericUpDownControlValue(numericUpDown_GearCurrentR, extendProp.RedResistance);
                SetNumericUpDownControlValue(numericUpDown_GearCurrentG, extendProp.GreenResistance);
                SetNumericUpDownControlValue(numericUpDown_GearCurrentB, extendProp.BlueResistance);


                SetNumericUpDownControlValue(numericUpDown_RColumnClampSwitch, extendProp.ColumnClampSwitchOne);
                SetNumericUpDownControlValue(numericUpDown_GColumnClampSwitch, extendProp.ColumnClampSwitchTwo);
                SetNumericUpDownControlValue(numericUpDown_BColumnClampSwitch, extendProp.ColumnClampSwitchThree);

                // Each blanking mode byte becomes the selected index of a two-entry list; for
                // example ColumnBlankingModeOne = 1 selects the second entry, the translated
                // "OpenMode" text.
                InitCombobox(comboBox_RColumnBlankingMode, extendProp.ColumnBlankingModeOne);
                InitCombobox(comboBox_GColumnBlankingMode, extendProp.ColumnBlankingModeTwo);
                InitCombobox(comboBox_BColumnBlankingMode, extendProp.ColumnBlankingModeThree);

                SetNumericUpDownControlValue(numericUpDown_Fieldfreqency, extendProp.FriedFreuquance);

                // Scroll bar values are assigned directly, so a current outside a bar's Minimum to
                // Maximum makes HScrollBar throw ArgumentOutOfRangeException.
                hScrollBar_RCurrentGain.Value = extendProp.CurrentRed;
                hScrollBar_GCurrentGain.Value = extendProp.CurrentGreen;
                hScrollBar_BCurrentGain.Value = extendProp.CurrentBlue;
                // The text boxes receive the same integers as strings; a CurrentRed of 37 sets the
                // red bar to 37 and its box to "37".
                floatNumberTextbox_RCurrentGain.Text = extendProp.CurrentRed.ToString();
                floatNumberTextbox_GCurrentGain.Text = extendProp.CurrentGreen.ToString();
                floatNumberTextbox_BCurrentGain.Text = extendProp.CurrentBlue.ToString();

                SetNumericUpDownControlValue(numericUpDown_MinPWM, extendProp.MinWidth);
                SetNumericUpDownControlValue(numericUpDown_CommunicationPWMHigh, extendProp.OEHiLevel);
                SetNumericUpDownControlValue(numericUpDown_CommunicationPWMLow, extendProp.OELoLevel);
                // Byte flags count as on only when equal to 0x01; 0x00, 0x02 or any other value
                // leaves the box unchecked.
                checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0x01;
                checkBox_32Port9929.Checked = extendProp.Select32Port == 0x01;
                checkBox1.Checked =extendProp.HighFrequenceStatus == 0x01;
                // IsLowPower is already a bool; the low-power handler ignores this change because
                // _isChangeValue is raised.
                checkBox_LowPower.Checked = extendProp.IsLowPower;
                // Hidden first, so for any decode type outside the four below the box stays hidden
                // and its Checked state is left untouched.
                checkBox_IsNewPcbVersion.Visible = false;
                // Only these four decode types show the new-PCB option and load its value.
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.LSD9614dualm || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.LSD9616 ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.LSD9514dualm  || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.LSD9516)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
            }
            // Lowered after the copy so later user edits are written back again.
            _isChangeValue = false;
        }

        /// <summary>
        /// Clears and refills the box with the two current mode texts, then selects the given byte
        /// as the index.
        /// </summary>
        void InitCombobox(ComboBox combobox, byte val)
        {
            // Clearing first stops repeated Initilize calls from piling up duplicate entries.
            combobox.Items.Clear();
            combobox.Items.Add(_eliminateModle[0]);
            combobox.Items.Add(_eliminateModle[1]);
            // Only 0 and 1 are valid; a byte of 2 or more is beyond the two items and makes
            // ComboBox throw ArgumentOutOfRangeException.
            combobox.SelectedIndex = val;
        }

        /// <summary>
        /// Pushes the checkbox state into _extendProperty when the user toggles low power.
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while Initilize is loading values, so loading does not echo them back, and
            // when there is no property object to update.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            _extendProperty.UpdateLowPower(checkBox_LowPower.Checked);
        }
        #endregion
    }

}
