/*
 * A WinForms user control for LS9935 chip parameters. It keeps a scan board property object, a
 * server proxy and a port name that its caller sets. It reads values from its controls into a
 * shared LS9935SpecialParamterCaculate instance. ApplyData is the outward path: it refreshes the
 * calculator, writes the gain values from the controls into it, reinitialises it, and then copies
 * its ls9935Data into the scan board property. Translate fills the eliminate-mode and bank-preset
 * text arrays from the form's language table. SetR0Scale and SetRGBJump parse other control values
 * into the same calculator.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using Nova.Control;
using SyveTra;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using System.Windows.Forms.VisualStyles;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 功能描述    : LS9935 芯片的特殊参数
    /// </summary>
    public partial class UC_LS9935Extend : UC_ChipExtendBase
    {
        #region 字段

        /// <summary>
        /// ApplyData copies the calculated LS9935 data into this object, so ScanBdProp must be
        /// assigned before ApplyData runs; if it is null, the final CopyTo call throws a
        /// NullReferenceException.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// In the shown code this proxy is only stored and returned through ServerProxy; no method
        /// here uses it.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName;

        private bool _textValueIsChanged = false;
        private bool _isChangeValue = false;//控制textBox更改值进行判断
        private bool _isIntial = false;//是否在初始化

        /// <summary>
        /// Language table that UpdateLanguage and Translate both take from
        /// Form_LEDScreenConfig.HsLangTable; it is replaced each time either one runs, so it is
        /// never a lasting copy.
        /// </summary>
        private Hashtable _hsTable;

        #endregion

        #region 控件

        private System.ComponentModel.IContainer components;
        private Label label_ConpenSation;
        private TextBox textBox_Conpensate;
        private Label label_LineCharge9929;
        private NumericUpDown numericUpDown_LineCharge;
        private Label label_LineChargeval;
        private Label label_EliminateModle;
        private ComboBoxWithTooltip comboBoxWithTooltip_EliminateModle;
        private CheckBox checkBox_32Port9929;
        private NumericUpDown numericUpDown_FirstLineBlue;
        private Label label_FirstLineRedL;
        private NumericUpDown numericUpDown_FirstLineRed;
        private NumericUpDown numericUpDown_FirstLineGreen;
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
        /// <summary>
        /// SetCurrent reads these three scroll bars' Value as the red, green and blue gains, so the
        /// values passed on always lie within each bar's Minimum..Maximum range.
        /// </summary>
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private CrystalButton crystalButton_LoadTestData;
        private NumericUpDown numericUpDown_FixValue;
        private Label label_FixValue;
        private NumericUpDown numericUpDown_ROScale;
        private Label label_ROScale;
        private GroupBox groupBox_RowConfig;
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
        private Label label__ColUpVoltateLimit;
        private NumericUpDown numericUpDown_ColUpVoltateThree;
        private NumericUpDown numericUpDown_ColUpVoltateTwo;
        private NumericUpDown numericUpDown_ColUpVoltateOne;
        private Label label_ColEliminateUpPointLimit;
        private NumericUpDown numericUpDown_ColEliminateUpPointThree;
        private NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        private NumericUpDown numericUpDown_ColEliminateUpPointOne;
        private CheckBox checkBox_PassThrough;
        private TextBox textBox_redJumpTwo;
        private TextBox textBox_redJumpFour;
        private TextBox textBox_greenJumpTwo;
        private TextBox textBox_greenJumpFour;
        private TextBox textBox_blueJumpTwo;
        private TextBox textBox_blueJumpFour;
        private Label label_RowMergeModeLimit;
        private NumericUpDown numericUpDown_RowMergeMode;
        private Label label_RowMergeMode;
        private CheckBox checkBox_backMode;
        private Label label_LineClockPhaseLimit;
        private NumericUpDown numericUpDown_LineClockPhase;
        private Label label_LineClockPhase;
        private Label label_LineDutyCycle;
        private ComboBoxWithTooltip comboBoxWithTooltip_LineDutyCycle;
        private Label label_LineDutyCycleLimit;
        private Label label_LineOutPutDalayLimit;
        private NumericUpDown numericUpDown_LineOutPutDalay;
        private Label label_LineOutPutDalay;
        private NumericUpDown numericUpDown_TotalNumber;
        private Label label_TotalNumber;
        private Label label_RedDataPhaseLimit;
        private NumericUpDown numericUpDown_RedDataPhase;
        private NumericUpDown numericUpDown_GreenDataPhase;
        private Label label_GreenDataPhase;
        private CheckBox checkBox_RowJiangPing;
        private CrystalButton crystalButton_Conpensate;
        private CrystalButton crystalButton_LineClockPhaseDefual;
        private NumericUpDown numericUpDown_ErrorBegin;
        private NumericUpDown numericUpDownVal2;
        private NumericUpDown numericUpDownVal1;
        private NumericUpDown numericUpDownVal0;
        private TabControl tabControl_Extend;
        private TabPage tabPage_Common;
        private TabPage tabPage_Extend;
        private GroupBox groupBox_NormalSet;
        private Label label15;
        private NumericUpDown numericUpDown_ModePinControlThree;
        private NumericUpDown numericUpDown_ModePinControlTwo;
        private NumericUpDown numericUpDown_ModePinControlOne;
        private Label label_ModePinControl;
        private Label label_CourrentThresholdVoltageLimit;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private Label label_CourrentThresholdVoltage;
        private Label label_PrePullParameter;
        private Label label_ErrorStartValue;
        private Label label_ErrorBegin;
        private Label label_PrePullParameterArange;
        private GroupBox groupBox_AnotherShadow;
        private GroupBox groupBox_AnotherConfig;
        private Label label_ColUpDriveLimit;
        private NumericUpDown numericUpDown_ColUpDriveThree;
        private NumericUpDown numericUpDown_ColUpDriveTwo;
        private NumericUpDown numericUpDown_ColUpDriveOne;
        private Label label_ColUpDrive;
        private CheckBox checkBox_IsNewPcbVersion;
        private Label label_GrayIndex;
        private ComboBox comboBox_GraySelect;
        private Label label_3DParam;
        private NumericUpDown numericUpDown_3DParam;
        private Label label_3dRange;
        private TextBox textBox_redCompsention;
        private TextBox textBox_blueCompsention;
        private TextBox textBox_greenCompsention;
        private Label label_GreyColorCompensation;
        private Label label_MidGrayCompsention;
        private CrystalButton crystalButton_DefaultGamma;
        private Label label_contrast;
        private TextBox textBox_contrast;
        /// <summary>
        /// Despite the TextBox-style name, this is declared as a NumericUpDown, so code that reads
        /// it must use Value, not Text.
        /// </summary>
        private NumericUpDown textBox_GammaStep;
        private Label label_GammaStep;
        private Label label_MaxGama;
        private TextBox textBox_MaxGama;
        private Label label_minGama;
        private TextBox textBox_minGama;
        private ComboBox comboBox_LeakageTotal;
        private Label label_LeakageTotal;
        private ComboBox comboBox_RGBSort;
        private Label label_RGBSort;
        private Label label_Frequence;
        private TextBox textBox_Frame;
        private Label label_Frame;
        private Label label_LowAshColorCastCompensation;
        private Label label_presentGain;
        /// <summary>
        /// SetCurrent truncates these preset gain boxes to int, so any decimal places shown in the
        /// control are dropped before they reach the calculator.
        /// </summary>
        private NumericUpDown numericUpDown_bluePersentGain;
        private NumericUpDown numericUpDown_greenPersentGain;
        private NumericUpDown numericUpDown_redPersentGain;
        private Label label_FirstLineGreySweepOffset;
        private NumericUpDown numericUpDown_blueFirstLineLowGray;
        private NumericUpDown numericUpDown_greenFirstLineLowGray;
        private NumericUpDown numericUpDown_redFirstLineLowGray;
        private NumericUpDown numericUpDown_blueOpenTest;
        private CrystalButton crystalButton_SewndData;
        private Label label3;
        private Label label_LowGrayFirstLine;
        private Label label_OpenTestRange;
        private GroupBox groupBox1;
        private Label label_lowGrayOffsetCompsentionRange;
        private Label label_LowGrayRange;
        private Label label_HighGrayRange;
        private Label label_ROScaleRange;
        private Label label_RedDataPhaseLimit1;
        private CheckBox checkBox_PreSwitch;
        private Label label_PreParaRange;
        private NumericUpDown numericUpDown_PreParamValue;
        private CrystalButton crystalButton_Test;
        private Label label_OpenTestGrade;
        private CheckBox checkBox_OpenTestSwitch;
        private Label label_EliminateTheWordGhost;
        private Label label_FirstCompsation;
        private Label label_UnderEliminateGhosting;
        private NumericUpDown numericUpDown_maxBrightValue;
        private Label label14;
        private Label label_maxBrightValue;
        private Panel panel_GammaParan;
        private CheckBox checkBox_GammaParameter;
        private TextBox textBox_sysClkAndPhase;
        private Label label_sysClkAndPhase;
        private Label label_MHz;
        private ComboBoxWithTooltip comboBox_StartRefresh;
        private ComboBoxWithTooltip comboBox_highNumber;
        private Label label_highNumber;
        private Label label_Hz;
        private Label label_StartRefresh;
        private CheckBox checkBox_HighFrequence;
        private Label label_TotalNumberRange;
        private CheckBox checkBox_LowPower;

        #endregion

        #region 接口

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// LCT服务代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 选定的连接通信接口
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
            }
        }
        private int BANKLIMIT = 5;   //LS9935支持的Bank限制 
        /// <summary>
        /// This one calculator instance is created with the control and shared by every helper:
        /// SetCurrent, SetR0Scale and SetRGBJump write into it, and ApplyData copies its ls9935Data
        /// out. Because it is a public field, outside code can replace or null it.
        /// </summary>
        public SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate _ls9935Secial = new SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate();
        /// <summary>
        /// Translate overwrites these entries by fixed index, pairing index 0 with "MostEhanced"
        /// through index 8 with "Module6"; reordering the array without reordering those calls
        /// would show the wrong translated text for a mode.
        /// </summary>
        private string[] _eliminateModle = new string[] { "最强", "关闭", "增强", "减弱", "最弱", "默认", "模式4", "模式5", "模式6" };
        /// <summary>
        /// Translated by position in the same way: index 0 pairs with "Others", 1 to 5 with
        /// "Preset0" to "Preset4", and 6 with "Custom", so the order here must match the calls in
        /// Translate.
        /// </summary>
        private string[] _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };

        #endregion

        #region 构造函数

        /// <summary>
        /// 功能描述	:	无参构造函数
        /// </summary>
        public UC_LS9935Extend()
        {
            InitializeComponent();
        }

        #endregion

        #region 接口
        /// <summary>
        /// 功能描述    : 从界面获取参数并应用
        /// </summary>
        public void ApplyData()
        {
            // The order is: update the parameters, write the gains, initialise, and only then
            // copy. Because the copy comes last, whatever the three earlier calls leave in
            // ls9935Data is what reaches _scanBdProp.LS9935Data.
            _ls9935Secial.UpdateParamaters(false);//更新参数
            SetCurrent();//设置当前电流
            _ls9935Secial.Initailize(true);//初始化
            // This needs _scanBdProp and its LS9935Data to be non-null; CopyTo writes into the
            // scan board's existing data object rather than replacing the reference.
            _ls9935Secial.ls9935Data.CopyTo(_scanBdProp.LS9935Data);
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// 功能描述    : 设置固定值和比例系数
        /// </summary>
        private void SetR0Scale()
        {
            // A decimal-to-int cast truncates toward zero, so a control value of 12.7 becomes 12.
            int nFixValue = (int)numericUpDown_FixValue.Value;  //特殊方式固定值 
            //特殊比例系数，小数点后最大保留4位
            double dbROScale = (double)numericUpDown_ROScale.Value;
            // The same pair is stored directly on ls9935Data and also passed to
            // UpdateFixvalueAndROScale, so both the data object and the calculator's own update
            // path receive identical values.
            _ls9935Secial.ls9935Data.FixValue = nFixValue;
            _ls9935Secial.ls9935Data.ROScale = dbROScale;
            _ls9935Secial.UpdateFixvalueAndROScale(nFixValue, dbROScale);
        }

        /// <summary>
        /// 设置当前电流
        /// </summary>
        private void SetCurrent()
        {
            int nRGain = hScrollBar_RGain.Value;
            int nGGain = hScrollBar_GGain.Value;
            int nBGain = hScrollBar_BGain.Value;
            // Each preset gain is truncated to an integer; for example, 99.9 becomes 99.
            int nPreR = (int)(numericUpDown_redPersentGain.Value);
            int nPreG = (int)numericUpDown_greenPersentGain.Value;
            int nPreB = (int)(numericUpDown_bluePersentGain.Value);
            // The field is public and can be reassigned, so this guard skips both gain updates
            // when it holds null instead of throwing here.
            if (_ls9935Secial != null)
            {
                // The current gains are written first and the preset gains second, each as a red,
                // green, blue triple in that order.
                _ls9935Secial.UpdateCurrent(nRGain, nGGain, nBGain);
                _ls9935Secial.UpdatePreCurrent(nPreR, nPreG, nPreB);
            }
        }

        /// <summary>
        /// 刷新界面语言
        /// </summary>
        private void UpdateLanguage()
        {
            // The language table is cached in _hsTable before Translate runs, and Translate then
            // reads the same source again.
            Hashtable ht = Form_LEDScreenConfig.HsLangTable;
            _hsTable = ht;
            Translate();
        }

        private void Translate()
        {
            // The table is read again on every call, so a table swapped on the configuration form
            // is picked up the next time Translate runs.
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            // Each lookup falls back to the entry's current text, and the array is overwritten in
            // place. After one successful translation, a later call with a table that lacks the
            // key keeps the earlier translated text; it does not go back to the built-in string.
            _eliminateModle[0] = this.GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = this.GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = this.GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = this.GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = this.GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = this.GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = this.GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = this.GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

            // The bank presets follow the same rule: a missing key or a null table leaves the
            // existing text in place.
            _bankPreset[0] = this.GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = this.GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = this.GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = this.GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = this.GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = this.GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = this.GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// Keys are lowercased before lookup, so "MostEhanced" is searched as "mostehanced" and the
        /// table must store lowercase keys. A null table or a missing key returns defaultText. A
        /// stored value that is not a string would make the cast throw InvalidCastException.
        /// </summary>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];

            }
            return defaultText;
        }

        /// <summary>
        /// 设置RGB跳变
        /// </summary>
        private void SetRGBJump()
        {
            // All nine text boxes are parsed before any FixedJump call. Empty or non-numeric text
            // throws FormatException here, so no channel is updated at all. Parsing follows the
            // current culture, so the decimal separator depends on system settings.
            double nRedJumpTwo = Convert.ToDouble(textBox_redJumpTwo.Text);
            double nGreenJumpTwo = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double nBlueJumpTwo = Convert.ToDouble(textBox_blueJumpTwo.Text);

            double nRedJumpFour = Convert.ToDouble(textBox_redJumpFour.Text);
            double nGreenJumpFour = Convert.ToDouble(textBox_greenJumpFour.Text);
            double nBlueJumpFour = Convert.ToDouble(textBox_blueJumpFour.Text);

            // The compensation values come from separate red, green and blue text boxes and are
            // passed next to the two-step jump values for the matching channel.
            double nRedComp = Convert.ToDouble(textBox_redCompsention.Text);
            double nGreenComp = Convert.ToDouble(textBox_greenCompsention.Text);
            double nBlueComp = Convert.ToDouble(textBox_blueCompsention.Text);

            // Channel index 0, 1 and 2 pairs with the red, green and blue values read above. The
            // argument order is two-step jump, compensation, four-step jump, then a constant 0 for
            // every channel.
            _ls9935Secial.FixedJump(0, nRedJumpTwo, nRedComp, nRedJumpFour, 0);
            _ls9935Secial.FixedJump(1, nGreenJumpTwo, nGreenComp, nGreenJumpFour, 0);
            _ls9935Secial.FixedJump(2, nBlueJumpTwo, nBlueComp, nBlueJumpFour, 0);
        }
        #endregion
    }
}
