/*
 * Provides the MBI5759B chip settings panel and exports it through MEF as a UC_ChipExtendBase so a
 * host can discover it. Assigning ScanBdProp stores the result of Clone() on the board's chip
 * property as a working copy and picks the ordinary or senior tab from that copy's advanced-mode
 * flag. On Load the control localises its texts and fills both tabs from the working copy.
 * SaveDataParam and GetExtendProperty read back only the selected tab into the working copy, and
 * SaveDataParam then writes it onto the board property and changes gamma. The fill and read steps
 * shown here return early when the working copy is null, but the write-backs dereference it, so
 * ScanBdProp must be assigned before the control loads or saves.
 */
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Nova.Control;
    using Nova.Control.Button;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using SyveTra.GigabitSystem.ChipDataClass;
    using Nova.Windows.Forms;

    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5759BExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Default result messages for the reset actions. UpdateLanguage overwrites each index from
        /// a fixed key: 0–2 pair with the success keys and 3–5 with the matching failure keys, in
        /// the same order. Moving an entry breaks that pairing.
        /// </summary>
        private string[] Restoration = new string[] { "复位成功", "自动复位设置成功", "自动复位时间设置成功", "复位失败", "自动复位设置失败", "自动复位时间设置失败" };
        private byte[] _gammaTable = new byte[512];
        private string GAMMANAMEA = "AAAAA.gamdat";
        private string GAMMANAMEB = "BBBBB.gamdat";
        private string GAMMANAMEC = "CCCCC.gamdat";
        private string GAMMANAMED = "DDDDD.gamdat";
        /// <summary>
        /// Default display texts, replaced in UpdateLanguage only when the language table has the
        /// matching key, so a missing key keeps the default.
        /// </summary>
        private string _str_SeniorMode = "高级模式";
        private string _str_OrdinaryMode = "普通模式";
        private string _str_SendSuccesed = "发送成功！";
        private string _str_SendFailed = "发送失败！";
        private string _str_ScanModeType = "扫描";
        private string _str_InputDataFormat = "格式不正确！（请输入0x00 ~0xFF之间两位十六进制数）";
        /// <summary>
        /// Working copy taken from Clone() in the ScanBdProp setter. It stays null until the setter
        /// sees an MBI5759B property, and both tabs read from and write into it.
        /// </summary>
        private ChipMBI5759BExtendProperty _extendProperty;
        /// <summary>
        /// These three values are cached from the working copy whenever the setter accepts an
        /// MBI5759B property. Edits made in the UI do not refresh them.
        /// </summary>
        private byte _subField;
        private byte _grayDepth;
        private int _scantype;
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        private PopButton _popButton = null;
        /// <summary>
        /// Replaced by the working copy's CurrentGainStepInfo when the setter accepts an MBI5759B
        /// property.
        /// </summary>
        private CurrentGainStepInfo _curDisplayChipInfo = new CurrentGainStepInfo();
        private bool _textValueIsChanged = false;
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        /// <summary>
        /// Source of the gains that GetOrdinaryUI writes into the property, instead of the
        /// scroll-bar positions. SendGainInfo exposes it.
        /// </summary>
        private GainInfo _sendGainInfo = new GainInfo();
        private bool _isSendData = false;
        /// <summary>
        /// Language table captured by UpdateLanguage. Until Load runs it is null, and
        /// GetLangControlText then returns each default unchanged.
        /// </summary>
        private Hashtable _hsTable = null;
        private string _str_Tag_SetConfigRegister = "SetConfigRegister";
        private TableLayoutPanel tableLayoutPanel_Senior;
        private GroupBox groupBox_BlueReg2;
        private TextBox textBox_B2_Register2_High;
        private TextBox textBox_B2_Register3_Low;
        private Label label_BlueReg2Low;
        private TextBox textBox_B2_Register2_Low;
        private Label label_BlueReg2High;
        private TextBox textBox_B2_Register1_High;
        private Label label_BlueReg2Group3;
        private TextBox textBox_B2_Register1_Low;
        private Label label_BlueReg2Group2;
        private Label label_BlueReg2Group1;
        private TextBox textBox_B2_Register3_High;
        private GroupBox groupBox_GobleReg1;
        private TextBox textBox_Global1_Register2_High;
        private TextBox textBox_Global1_Register3_Low;
        private Label label_GobleReg1Low;
        private TextBox textBox_Global1_Register2_Low;
        private Label label_GobleReg1hight;
        private TextBox textBox_Global1_Register1_High;
        private Label label_GobleReg1Group3;
        private TextBox textBox_Global1_Register1_Low;
        private Label label_GobleReg1Group2;
        private Label label_GobleReg1Group1;
        private TextBox textBox_Global1_Register3_high;
        private GroupBox groupBox_BlueReg1;
        private TextBox textBox_B1_Register2_High;
        private TextBox textBox_B1_Register3_Low;
        private Label label_BlueReg1Low;
        private TextBox textBox_B1_Register2_Low;
        private Label label_BlueReg1High;
        private TextBox textBox_B1_Register1_High;
        private Label label_BlueReg1Group3;
        private TextBox textBox_B1_Register1_Low;
        private Label label_BlueReg1Group2;
        private Label label_BlueReg1Group1;
        private TextBox textBox_B1_Register3_High;
        private GroupBox groupBox_GobleReg2;
        private TextBox textBox_Global2_Register2_High;
        private TextBox textBox_Global2_Register3_Low;
        private Label label_GobleReg2Low;
        private TextBox textBox_Global2_Register2_Low;
        private Label label_GobleReg2High;
        private TextBox textBox_Global2_Register1_High;
        private Label label_GobleReg2Group3;
        private TextBox textBox_Global2_Register1_Low;
        private Label label_GobleReg2Group2;
        private Label label_GobleReg2Group1;
        private TextBox textBox_Global2_Register3_high;
        private GroupBox groupBox_GreenReg2;
        private TextBox textBox_G2_Register2_High;
        private TextBox textBox_G2_Register3_Low;
        private Label label_GreenReg2Low;
        private TextBox textBox_G2_Register2_Low;
        private Label label_GreenReg2High;
        private TextBox textBox_G2_Register1_High;
        private Label label_GreenReg2Group3;
        private TextBox textBox_G2_Register1_Low;
        private Label label_GreenReg2Group2;
        private Label label_GreenReg2Group1;
        private TextBox textBox_G2_Register3_High;
        private GroupBox groupBox_GobleReg3;
        private TextBox textBox_Global3_Register2_High;
        private TextBox textBox_Global3_Register3_Low;
        private Label label_GobleReg3Low;
        private TextBox textBox_Global3_Register2_Low;
        private Label label_GobleReg3High;
        private TextBox textBox_Global3_Register1_High;
        private Label label_GobleReg3Group3;
        private TextBox textBox_Global3_Register1_Low;
        private Label label_GobleReg3Group2;
        private Label label_GobleReg3Group1;
        private TextBox textBox_Global3_Register3_High;
        private GroupBox groupBox_GreenReg1;
        private TextBox textBox_G1_Register2_High;
        private TextBox textBox_G1_Register3_Low;
        private Label label_GreenReg1Low;
        private TextBox textBox_G1_Register2_Low;
        private Label label_GreenReg1High;
        private TextBox textBox_G1_Register1_High;
        private Label label_GreenReg1Group3;
        private TextBox textBox_G1_Register1_Low;
        private Label label_GreenReg1Group2;
        private Label label_GreenReg1Group1;
        private TextBox textBox_G1_Register3_High;
        private GroupBox groupBox_RedReg2;
        private TextBox textBox_R2_Register2_High;
        private TextBox textBox_R2_Register3_Low;
        private Label label_RedReg2Low;
        private TextBox textBox_R2_Register2_Low;
        private Label label_RedReg2High;
        private TextBox textBox_R2_Register1_High;
        private Label label_RedReg2Group3;
        private TextBox textBox_R2_Register1_Low;
        private Label label_RedReg2Group2;
        private Label label_RedReg2Group1;
        private TextBox textBox_R2_Register3_High;
        private GroupBox groupBox_RedReg1;
        private TextBox textBox_R1_Register2_High;
        private TextBox textBox_R1_Register3_Low;
        private Label label_RedReg1Low;
        private TextBox textBox_R1_Register2_Low;
        private Label label_RedReg1High;
        private TextBox textBox_R1_Register1_High;
        private Label label_RedReg1Group3;
        private TextBox textBox_R1_Register1_Low;
        private Label label_RedReg1Group2;
        private Label label_RedReg1Group1;
        private TextBox textBox_R1_Register3_High;
        private UC_CustomScan uC_CustomScan_Scan;
        private TabPage tabPage_senior;
        private TabPage tabPage_ordinary;
        private TabControl tabControl;
        private Panel panel_Mask;
        private CrystalButton crystalButton_Send;
        private CrystalButton crystalButton_Advance;
        private CheckBox checkBox_CustomScan;
        private GroupBox groupBox_SerCong;
        private NumericUpDown numericUpDown_BSwapErrorPoint;
        private CrystalButton crystalButton_SetConfig;
        private Label label_SwapErrorPoint;
        private Label label_Prompt;
        private NumericUpDown numericUpDown_GSwapErrorPoint;
        private CheckBox checkBox_SetConfig;
        private NumericUpDown numericUpDown_RSwapErrorPoint;
        private Panel panel_NormalMode;
        private CheckBox checkBox_Gain;
        private GroupBox groupBox_Gain;
        private CheckBox checkBox_GainSynchronous;
        private CrystalButton crystalButton_DefaultCurrent;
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
        private NumericUpDown numericUpDown_RAdvancedLowGrayCompsention;
        private NumericUpDown numericUpDown_GAdvancedLowGrayCompsention;
        private NumericUpDown numericUpDown_BAdvancedLowGrayCompsention;
        private NumericUpDown numericUpDown_RLowGrayCompsentionTwo;
        private NumericUpDown numericUpDown_GLowGrayCompsentionTwo;
        private Label label_LowAshColorCastCompensation2;
        private NumericUpDown numericUpDown_BLowGrayCompsentionTwo;
        private NumericUpDown numericUpDown_BLowGrayCompsentionOne;
        private NumericUpDown numericUpDown_GLowGrayCompsentionOne;
        private NumericUpDown numericUpDown_RLowGrayCompsentionOne;
        private Label label_LowAshColorCastCompensation1;
        private Label label_AdvancedLowGayCompensation;
        private PopButton popButton_AType;
        private PopButton popButton_BType;
        private PopButton popButton_CType;
        private PopButton popButton_DType;
        private PopButton popButton_ManuallySet;
        private Label label_GammaAdjust;
        private CheckBox checkBox_AutoRester;
        private CrystalButton crystalButton_AutoResterSet;
        private CrystalButton crystalButton_Rester;
        private Label label_AdvancedLowAshColorCastCompensationRange;
        private Label label_LowAshColorCastCompensation2Range;
        private Label label_LowAshColorCastCompensation1Range;
        private CrystalButton crystalButton_DefalutValue;
        private DefaultGammaType _gammaType = DefaultGammaType.CUSTOM_TYPE;
        private IContainer components = null;

        /// <summary>
	    /// 属性，用于获取最终需要发送的增益
	    /// </summary>
		public GainInfo SendGainInfo
		{
            // Returns the field directly, so callers get whatever gains were last stored in
            // _sendGainInfo.
            get
            {
                return _sendGainInfo;
            }
		}

        /// <summary>
        /// Assigning a board property is what loads chip settings into this control; the getter
        /// returns the last assigned value.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return this._scanBdProp;
            }
            set
            {
                this._scanBdProp = value;
                // Only an MBI5759B property is taken up. For any other chip property, the previous
                // working copy, cached values and tab selection stay as they were.
                if (this._scanBdProp.ChipPropey is ChipMBI5759BExtendProperty)
                {
                    // Edits go to the Clone() result and reach the board's own property only when
                    // SaveDataParam calls CopyTo.
                    this._extendProperty = (ChipMBI5759BExtendProperty)(this._scanBdProp.ChipPropey as ChipMBI5759BExtendProperty).Clone();
                    this._curDisplayChipInfo = this._extendProperty.CurrentGainStepInfo;
                    this._subField = _extendProperty.subField;
                    this._grayDepth = _extendProperty.GrayDepth;
                    this._scantype = _extendProperty.ScanType;
                    // The tab index doubles as the mode flag: 0 is the ordinary tab and 1 the
                    // senior tab. SaveDataParam and GetExtendProperty choose which tab to read
                    // from this index.
                    if (this._extendProperty.IsAdvancedMode)
                    {
                        this.tabControl.SelectedIndex = 1;
                    }
                    else
                    {
                        this.tabControl.SelectedIndex = 0;
                    }
                }
                this._scanBdProp = value;
            }
        }

        /// <summary>
        /// Replaces default texts with LanguageTable entries and keeps each default whose key is
        /// missing. Load runs it first, so the localised scan label reaches uC_CustomScan_Scan
        /// before the other initialisers.
        /// </summary>
        private void UpdateLanguage()
        {
            string value = "";
            Hashtable table = this.LanguageTable;
            // The table is kept in _hsTable for the Restoration lookups below. Those lookups use
            // GetLangControlText rather than CustomTransform and fall back to the current entry.
            _hsTable = this.LanguageTable;

            // 模式名称
            if (CustomTransform.GetLanguageString("AdvancedMode", table, out value))
            {
                _str_SeniorMode = value;
            }

            if (CustomTransform.GetLanguageString("CommonsMode", table, out value))
            {
                _str_OrdinaryMode = value;
            }

            if (CustomTransform.GetLanguageString("SendDataFail", table, out value))
            {
                _str_SendFailed = value;
            }

            if (CustomTransform.GetLanguageString("SendDataSuccess", table, out value))
            {
                _str_SendSuccesed = value;
            }

            if (CustomTransform.GetLanguageString("ScanModeType", table, out value))
            {
                _str_ScanModeType = value;
            }

            if (CustomTransform.GetLanguageString("InputDataFormat", table, out value))
            {
                _str_InputDataFormat = value;
            }

            // Each entry is passed as its own fallback, so a second call keeps the text already
            // found.
            this.Restoration[0] = GetLangControlText(_hsTable,"ResetSuccessfully", this.Restoration[0]);
            this.Restoration[1] = GetLangControlText(_hsTable,"AutomaticResetSuccessfully", this.Restoration[1]);
            this.Restoration[2] = GetLangControlText(_hsTable,"AutomaticResetTimeSetSuccessfully", this.Restoration[2]);
            this.Restoration[3] = GetLangControlText(_hsTable,"ResetFailed", this.Restoration[3]);
            this.Restoration[4] = GetLangControlText(_hsTable,"SettingTheAutomaticResetFailed", this.Restoration[4]);
            this.Restoration[5] = GetLangControlText(_hsTable, "SettingTheAutomaticResetTimeFailed", this.Restoration[5]);

            // Pushed last, so the custom-scan control shows the localised scan text, or the
            // default when no entry was found.
            this.uC_CustomScan_Scan.SetScanText(this._str_ScanModeType);
        }

        /// <summary>
        /// Returns hasTable[controlName.ToLower()] when present and defaultText otherwise,
        /// including for a null table. Keys must be stored lower-case: "ResetFailed" is looked up
        /// as "resetfailed", so a table holding only "ResetFailed" yields the default. A non-string
        /// value under the key makes the cast throw InvalidCastException.
        /// </summary>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            else
                return defaultText;
        }

        /// <summary>
        /// Builds the designer controls, then tags the control with the MBI5759B chip type. The
        /// chip property itself arrives later through ScanBdProp.
        /// </summary>
        public UC_MBI5759BExtend()
        {
            this.InitializeComponent();
            this.ChipType = new ChipType(ChipType.MBI5759B);
        }

        /// <summary>
        /// Reads only the selected tab into the working copy, so edits left on the other tab are
        /// not saved. It then runs ResetScanBdPropData and copies the working copy onto the board's
        /// property with CopyTo. Unlike GetExtendProperty, it leaves IsAdvancedMode as it was. An
        /// MBI5759B property must already have been assigned, since CopyTo is called on the working
        /// copy without a null check.
        /// </summary>
        public override void SaveDataParam()
        {
            if (tabControl.SelectedIndex == 0)
            {
                GetOrdinaryUI(_extendProperty);
            }
            else
            {
                GetSeniorUI(_extendProperty);
            }
            ResetScanBdPropData();
            this._extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipMBI5759BExtendProperty);

            //添加改变gamma值
            ChangeGammaValue();
        }

        /// <summary>
        /// Order matters here. Texts are localised first, and InitCotrol runs before the tabs are
        /// filled. Both tabs are filled from the same working copy, so switching tabs shows
        /// consistent values, and gain, pop buttons and reset settings follow. Because this runs on
        /// Load, ScanBdProp must be set before the control is first shown, or the tab fills return
        /// early.
        /// </summary>
        private void UC_MBI5759BExtend_Load(object sender, System.EventArgs e)
        {
            UpdateLanguage();
            InitCotrol();
            InitialOrdinaryUI(_extendProperty);
            InitialSeniorUI(_extendProperty);
            InitialGain();
            InitialPopButton();
            Initial5252Reset();
        }

        /// <summary>
        /// Performs the same read-back as SaveDataParam and also records the selected tab in
        /// IsAdvancedMode. It returns the working copy itself without writing it to the board
        /// property or changing gamma. With no MBI5759B property assigned, GetOrdinaryUI or
        /// GetSeniorUI returns early and the IsAdvancedMode assignment throws
        /// NullReferenceException.
        /// </summary>
        public ChipMBI5759BExtendProperty GetExtendProperty()
		{
			if(tabControl.SelectedIndex == 0)
			{
                GetOrdinaryUI(_extendProperty);
                // Tab 0 maps to false here and tab 1 to true, the reverse of what the setter does
                // with this flag.
                _extendProperty.IsAdvancedMode = false;
			}
			else
			{
                GetSeniorUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
			}
            ResetScanBdPropData();
			return _extendProperty;
		}

        /// <summary>
        /// Fills the ordinary tab from extendProperty: custom scan values and enable flag, three
        /// swap error levels, nine low-gray compensation values, the bad-point checkbox and three
        /// gain scroll bars. updataDllUI runs before the null check, so it runs even when no
        /// property is set.
        /// </summary>
        private void InitialOrdinaryUI(ChipMBI5759BExtendProperty extendProperty)
        {
            updataDllUI();
            if (extendProperty == null) return;
            byte[] scanValue = extendProperty.CustomExtendProperty.GetSeniorValue();
            bool enable = extendProperty.GetCustomScanEnable();
            byte rerrorPoint, gerrorPoint, berrorPoint;
            //error 显示点
            extendProperty.GetSwipPointGrade(out rerrorPoint, out gerrorPoint, out berrorPoint);

            uC_CustomScan_Scan.SetScanValue(scanValue);
            checkBox_CustomScan.Checked = enable;
            // Out-of-range swap levels are clamped before assignment because NumericUpDown.Value
            // throws ArgumentOutOfRangeException outside Minimum..Maximum. Red, green and blue fall
            // back to Minimum.
            if (rerrorPoint >= this.numericUpDown_RSwapErrorPoint.Minimum &&
                rerrorPoint <= this.numericUpDown_RSwapErrorPoint.Maximum)
                this.numericUpDown_RSwapErrorPoint.Value = rerrorPoint;
            else this.numericUpDown_RSwapErrorPoint.Value = this.numericUpDown_RSwapErrorPoint.Minimum;

            if (gerrorPoint >= this.numericUpDown_GSwapErrorPoint.Minimum &&
                gerrorPoint <= this.numericUpDown_GSwapErrorPoint.Maximum)
                this.numericUpDown_GSwapErrorPoint.Value = gerrorPoint;
            else this.numericUpDown_GSwapErrorPoint.Value = this.numericUpDown_GSwapErrorPoint.Minimum;

            if (berrorPoint >= this.numericUpDown_BSwapErrorPoint.Minimum &&
                berrorPoint <= this.numericUpDown_BSwapErrorPoint.Maximum)
                this.numericUpDown_BSwapErrorPoint.Value = berrorPoint;
            else this.numericUpDown_BSwapErrorPoint.Value = this.numericUpDown_BSwapErrorPoint.Minimum;
            // The scan editor's visibility is applied from the stored flag directly, after the
            // checkbox has been set.
            SetUC_CustomScan_ScanVisible(enable);

            //super_LowGrayCompensation
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionOne, extendProperty.GRGBExtendProperty.RLowGrayCompsentionOne);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionOne, extendProperty.GRGBExtendProperty.GLowGrayCompsentionOne);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionOne, extendProperty.GRGBExtendProperty.BLowGrayCompsentionOne);

            // The low-gray values go through SetNumericUpDownControlValue rather than the inline
            // range checks used for the swap levels above.
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionTwo, extendProperty.GRGBExtendProperty.RLowGrayCompsentionTwo);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionTwo, extendProperty.GRGBExtendProperty.GLowGrayCompsentionTwo);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionTwo, extendProperty.GRGBExtendProperty.BLowGrayCompsentionTwo);

            SetNumericUpDownControlValue(numericUpDown_RAdvancedLowGrayCompsention, extendProperty.GRGBExtendProperty.RAdvancedLowGrayCompsention);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedLowGrayCompsention, extendProperty.GRGBExtendProperty.GAdvancedLowGrayCompsention);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedLowGrayCompsention, extendProperty.GRGBExtendProperty.BAdvancedLowGrayCompsention);
            // Reads the field rather than the parameter. Load passes the field, so both are the
            // same object there.
            this.checkBox_SetConfig.Checked = this._extendProperty.GRGBExtendProperty.BadPiont;

            // HScrollBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, and
            // these gains are not range-checked first. Stored gains must therefore lie within each
            // scroll bar's range.
            hScrollBar_RGain.Value = _extendProperty.GRGBExtendProperty.RedGain;
            hScrollBar_GGain.Value = _extendProperty.GRGBExtendProperty.GreenGain;
            hScrollBar_BGain.Value = _extendProperty.GRGBExtendProperty.BlueGain;

            // Setting Value in code raises no Scroll event, so the handlers are called directly to
            // refresh whatever they derive from the new positions. They are passed null sender and
            // args and must not use them.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Inverse of InitialOrdinaryUI: copies the ordinary tab back into extendProperty.
        /// updataDllUI again runs before the null check.
        /// </summary>
        private void GetOrdinaryUI(ChipMBI5759BExtendProperty extendProperty)
        {
            updataDllUI();
            if (extendProperty == null) return;
            byte[] scanValue = uC_CustomScan_Scan.GetScanValue();
            bool enble = checkBox_CustomScan.Checked;
            extendProperty.CustomExtendProperty.SetSeniorValue(scanValue);
            extendProperty.SetCustomEnable(enble);

            // Each decimal Value is cast to byte. Any fraction is truncated, and a value outside
            // 0..255 throws OverflowException, so these controls' ranges must stay within a byte.
            extendProperty.GRGBExtendProperty.RLowGrayCompsentionOne = (byte)this.numericUpDown_RLowGrayCompsentionOne.Value;
            extendProperty.GRGBExtendProperty.GLowGrayCompsentionOne = (byte)this.numericUpDown_GLowGrayCompsentionOne.Value;
            extendProperty.GRGBExtendProperty.BLowGrayCompsentionOne = (byte)this.numericUpDown_BLowGrayCompsentionOne.Value;

            extendProperty.GRGBExtendProperty.RLowGrayCompsentionTwo = (byte)this.numericUpDown_RLowGrayCompsentionTwo.Value;
            extendProperty.GRGBExtendProperty.GLowGrayCompsentionTwo = (byte)this.numericUpDown_GLowGrayCompsentionTwo.Value;
            extendProperty.GRGBExtendProperty.BLowGrayCompsentionTwo = (byte)this.numericUpDown_BLowGrayCompsentionTwo.Value;

            extendProperty.GRGBExtendProperty.RAdvancedLowGrayCompsention = (byte)this.numericUpDown_RAdvancedLowGrayCompsention.Value;
            extendProperty.GRGBExtendProperty.GAdvancedLowGrayCompsention = (byte)this.numericUpDown_GAdvancedLowGrayCompsention.Value;
            extendProperty.GRGBExtendProperty.BAdvancedLowGrayCompsention = (byte)this.numericUpDown_BAdvancedLowGrayCompsention.Value;

            // Gains come from _sendGainInfo rather than the scroll bars, so they hold whatever the
            // gain handlers last stored there.
            extendProperty.GRGBExtendProperty.RedGain = (byte)this._sendGainInfo.RedGain;
            extendProperty.GRGBExtendProperty.GreenGain = (byte)this._sendGainInfo.GreenGain;
            extendProperty.GRGBExtendProperty.BlueGain = (byte)this._sendGainInfo.BlueGain;

            // Written to the field, matching the read in InitialOrdinaryUI.
            _extendProperty.GRGBExtendProperty.BadPiont = this.checkBox_SetConfig.Checked;

        }

        /// <summary>
        /// Shows the bytes from GRGBExtendProperty.GetSeniorValue as two-digit uppercase hex, so 10
        /// becomes "0A" and 255 becomes "FF". The array must hold at least 54 bytes, or indexing
        /// throws IndexOutOfRangeException.
        /// </summary>
        private void InitialSeniorUI(ChipMBI5759BExtendProperty extendProperty)
        {
            if (extendProperty == null) return;
            byte[] AdvancedValues = extendProperty.GRGBExtendProperty.GetSeniorValue();
            // Layout is nine groups of six bytes in the order Global1, Global2, Global3, R1, R2,
            // G1, G2, B1, B2. Within a group, registers 1 to 3 each take a low byte and then a
            // high byte, so R2 register 3 high sits at 24 + 5 = 29.
            this.textBox_Global1_Register1_Low.Text = AdvancedValues[0].ToString("X2");
            this.textBox_Global1_Register1_High.Text = AdvancedValues[1].ToString("X2");
            this.textBox_Global1_Register2_Low.Text = AdvancedValues[2].ToString("X2");
            this.textBox_Global1_Register2_High.Text = AdvancedValues[3].ToString("X2");
            this.textBox_Global1_Register3_Low.Text = AdvancedValues[4].ToString("X2");
            this.textBox_Global1_Register3_high.Text = AdvancedValues[5].ToString("X2");
            this.textBox_Global2_Register1_Low.Text = AdvancedValues[6].ToString("X2");
            this.textBox_Global2_Register1_High.Text = AdvancedValues[7].ToString("X2");
            this.textBox_Global2_Register2_Low.Text = AdvancedValues[8].ToString("X2");
            this.textBox_Global2_Register2_High.Text = AdvancedValues[9].ToString("X2");
            this.textBox_Global2_Register3_Low.Text = AdvancedValues[10].ToString("X2");
            this.textBox_Global2_Register3_high.Text = AdvancedValues[11].ToString("X2");
            this.textBox_Global3_Register1_Low.Text = AdvancedValues[12].ToString("X2");
            this.textBox_Global3_Register1_High.Text = AdvancedValues[13].ToString("X2");
            this.textBox_Global3_Register2_Low.Text = AdvancedValues[14].ToString("X2");
            this.textBox_Global3_Register2_High.Text = AdvancedValues[15].ToString("X2");
            this.textBox_Global3_Register3_Low.Text = AdvancedValues[16].ToString("X2");
            this.textBox_Global3_Register3_High.Text = AdvancedValues[17].ToString("X2");
            // Colour groups begin at index 18: R1 at 18, R2 at 24, G1 at 30, G2 at 36, B1 at 42
            // and B2 at 48.
            this.textBox_R1_Register1_Low.Text = AdvancedValues[18].ToString("X2");
            this.textBox_R1_Register1_High.Text = AdvancedValues[19].ToString("X2");
            this.textBox_R1_Register2_Low.Text = AdvancedValues[20].ToString("X2");
            this.textBox_R1_Register2_High.Text = AdvancedValues[21].ToString("X2");
            this.textBox_R1_Register3_Low.Text = AdvancedValues[22].ToString("X2");
            this.textBox_R1_Register3_High.Text = AdvancedValues[23].ToString("X2");
            this.textBox_R2_Register1_Low.Text = AdvancedValues[24].ToString("X2");
            this.textBox_R2_Register1_High.Text = AdvancedValues[25].ToString("X2");
            this.textBox_R2_Register2_Low.Text = AdvancedValues[26].ToString("X2");
            this.textBox_R2_Register2_High.Text = AdvancedValues[27].ToString("X2");
            this.textBox_R2_Register3_Low.Text = AdvancedValues[28].ToString("X2");
            this.textBox_R2_Register3_High.Text = AdvancedValues[29].ToString("X2");
            this.textBox_G1_Register1_Low.Text = AdvancedValues[30].ToString("X2");
            this.textBox_G1_Register1_High.Text = AdvancedValues[31].ToString("X2");
            this.textBox_G1_Register2_Low.Text = AdvancedValues[32].ToString("X2");
            this.textBox_G1_Register2_High.Text = AdvancedValues[33].ToString("X2");
            this.textBox_G1_Register3_Low.Text = AdvancedValues[34].ToString("X2");
            this.textBox_G1_Register3_High.Text = AdvancedValues[35].ToString("X2");
            this.textBox_G2_Register1_Low.Text = AdvancedValues[36].ToString("X2");
            this.textBox_G2_Register1_High.Text = AdvancedValues[37].ToString("X2");
            this.textBox_G2_Register2_Low.Text = AdvancedValues[38].ToString("X2");
            this.textBox_G2_Register2_High.Text = AdvancedValues[39].ToString("X2");
            this.textBox_G2_Register3_Low.Text = AdvancedValues[40].ToString("X2");
            this.textBox_G2_Register3_High.Text = AdvancedValues[41].ToString("X2");
            this.textBox_B1_Register1_Low.Text = AdvancedValues[42].ToString("X2");
            this.textBox_B1_Register1_High.Text = AdvancedValues[43].ToString("X2");
            this.textBox_B1_Register2_Low.Text = AdvancedValues[44].ToString("X2");
            this.textBox_B1_Register2_High.Text = AdvancedValues[45].ToString("X2");
            this.textBox_B1_Register3_Low.Text = AdvancedValues[46].ToString("X2");
            this.textBox_B1_Register3_High.Text = AdvancedValues[47].ToString("X2");
            this.textBox_B2_Register1_Low.Text = AdvancedValues[48].ToString("X2");
            this.textBox_B2_Register1_High.Text = AdvancedValues[49].ToString("X2");
            this.textBox_B2_Register2_Low.Text = AdvancedValues[50].ToString("X2");
            this.textBox_B2_Register2_High.Text = AdvancedValues[51].ToString("X2");
            this.textBox_B2_Register3_Low.Text = AdvancedValues[52].ToString("X2");
            this.textBox_B2_Register3_High.Text = AdvancedValues[53].ToString("X2");
        }
    }
}
