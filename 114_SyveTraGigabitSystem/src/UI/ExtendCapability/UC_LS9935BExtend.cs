/*
 * Implements the LS9935B chip extension panel, a WinForms user control exported through MEF as a
 * UC_ChipExtendBase, which keeps a working ChipLS9935BExtendProperty in _extendProperty next to
 * the scan board property it edits. Assigning ScanBdProp fills the working object from the board's
 * chip property through CopyTo. The Load handler localizes the option arrays, shows the working
 * object in the controls and wires the gain and combo box handlers. SaveDataParam runs ApplyData,
 * which recomputes the working object and then copies it back onto the board's chip property.
 * Helper methods parse text boxes into compensation and RGB jump values on the working object.
 * Because ApplyData reads _scanBdProp, ScanBdProp must be assigned before saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.DataClass;
using ChipLS9935BExtendsConfig = SyveTra.GigabitSystem.ChipDataClass.ChipLS9935BExtendProperty;
using System.ComponentModel.Composition;
using ScanBoardProperty = SyveTra.GigabitSystem.Common.ScanBoardProperty;
using System.Collections;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{	
	/// <summary>
	/// LS9935B芯片的扩展功能界面UC
	/// </summary>
	[Export(typeof(UC_ChipExtendBase))]
	public partial class UC_LS9935BExtend : UC_ChipExtendBase
	{		
        #region -- 控件 --
        /// <summary>
        /// Controls of the panel, grouped under the common and extend tab pages; the constructor's
        /// InitializeComponent call runs before any of them are used.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.TabPage tabPage_Extend;
        private System.Windows.Forms.GroupBox groupBox_AnotherShadow;
        private System.Windows.Forms.Label label_ColUpDriveLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveOne;
        private System.Windows.Forms.Label label_ColUpDrive;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlTwo;
        private System.Windows.Forms.Label label_EliminateTheWordGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlOne;
        private System.Windows.Forms.Label label_ModePinControl;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColEliminateUpPointOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        private System.Windows.Forms.Label label_CourrentThresholdVoltageLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColEliminateUpPointThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        private System.Windows.Forms.Label label_ColEliminateUpPointLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        private System.Windows.Forms.Label label_CourrentThresholdVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private System.Windows.Forms.GroupBox groupBox_AnotherConfig;
        private System.Windows.Forms.Label label_Frequence;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.CheckBox checkBox_IsNewPcbVersion;
        private Nova.Control.CrystalButton crystalButton_Conpensate;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private System.Windows.Forms.CheckBox checkBox_32Port9929;
        private System.Windows.Forms.TextBox textBox_Conpensate;
        private System.Windows.Forms.CheckBox checkBox_PassThrough;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenDataPhase;
        private System.Windows.Forms.CheckBox checkBox_RowJiangPing;
        private System.Windows.Forms.Label label_ConpenSation;
        private System.Windows.Forms.Label label_RedDataPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedDataPhase;
        private System.Windows.Forms.Label label_DataPhase;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROScale;
        private System.Windows.Forms.Label label_ROScale;
        private System.Windows.Forms.GroupBox groupBox_RowConfig;
        private Nova.Control.CrystalButton crystalButton_LineClockPhaseDefual;
        private System.Windows.Forms.NumericUpDown numericUpDown_TotalNumber;
        private System.Windows.Forms.Label label_TotalNumber;
        private System.Windows.Forms.Label label_LineOutPutDalayLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineOutPutDalay;
        private System.Windows.Forms.Label label_LineOutPutDalay;
        private System.Windows.Forms.Label label_LineDutyCycleLimit;
        private System.Windows.Forms.Label label_LineDutyCycle;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_LineDutyCycle;
        private System.Windows.Forms.Label label_LineClockPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineClockPhase;
        private System.Windows.Forms.Label label_LineClockPhase;
        private System.Windows.Forms.Label label_RowMergeModeLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowMergeMode;
        private System.Windows.Forms.Label label_RowMergeMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanFour;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorFour;
        private System.Windows.Forms.Label label_StartScanLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanOne;
        private System.Windows.Forms.Label label_StartScan;
        private System.Windows.Forms.Label label_StartColorLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorOne;
        private System.Windows.Forms.Label label_StartColor;
        private System.Windows.Forms.TabPage tabPage_Common;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.Label label_MidGrayCompsention;
        private System.Windows.Forms.Label label_contrast;
        private System.Windows.Forms.Label label_LowGrayOffsetCompsention;
        private System.Windows.Forms.TextBox textBox_contrast;
        /// <summary>
        /// Declared as a NumericUpDown, though its name carries the textBox prefix.
        /// </summary>
        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        private System.Windows.Forms.Label label_minGama;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineBlue;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineGreen;
        private System.Windows.Forms.Label label_FirstLineRedL;
        private System.Windows.Forms.ComboBox comboBox_GraySelect;
        private System.Windows.Forms.Label label_GrayIndex;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineRed;
        private System.Windows.Forms.Label label_FirstCompsation;
        private System.Windows.Forms.TextBox textBox_redJumpFour;
        private System.Windows.Forms.TextBox textBox_greenCompsention;
        private System.Windows.Forms.TextBox textBox_blueJumpFour;
        private System.Windows.Forms.TextBox textBox_redJumpThree;
        private System.Windows.Forms.TextBox textBox_greenJumpThree;
        private System.Windows.Forms.TextBox textBox_blueCompsention;
        private System.Windows.Forms.TextBox textBox_redCompsention;
        private System.Windows.Forms.TextBox textBox_greenJumpFour;
        private System.Windows.Forms.TextBox textBox_blueJumpThree;
        private System.Windows.Forms.GroupBox groupBox_NormalSet;
        private System.Windows.Forms.ComboBox comboBox_LeakageTotal;
        private System.Windows.Forms.Label label_LeakageTotal;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_BankPreset;
        private System.Windows.Forms.Label label_BankPreset;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpVoltateOne;
        private System.Windows.Forms.Label label__ColUpVoltateLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpVoltateThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpVoltateTwo;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.TabControl tabControl_Extend;
        private System.Windows.Forms.ComboBox comboBox_RGBSort;
        private System.Windows.Forms.Label label_RGBSort;
        private System.Windows.Forms.Label label_HighGrayRange;
        private System.Windows.Forms.Label label_LowGrayRange;
        private System.Windows.Forms.Label label_lowGrayOffsetCompsentionRange;
        private System.Windows.Forms.Label label_GreyColorCompensation;
        private System.Windows.Forms.TextBox textBox_redJumpTwo;
        private System.Windows.Forms.TextBox textBox_greenJumpTwo;
        private System.Windows.Forms.TextBox textBox_blueJumpTwo;
        private System.Windows.Forms.CheckBox checkBox_GammaParameter;
        private System.Windows.Forms.Panel panel_GammaParan;
        private System.Windows.Forms.CheckBox checkBox_HighFrequence;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_EliminateModle;
        private System.Windows.Forms.Label label_EliminateModle;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineCharge;
        private System.Windows.Forms.Label label_LineCharge9929;
        private System.Windows.Forms.Label label_LineChargeval;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.TextBox textBox_sysClkAndPhase;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHz;
        private Nova.Control.ComboBoxWithTooltip comboBox_StartRefresh;
        private Nova.Control.ComboBoxWithTooltip comboBox_highNumber;
        private System.Windows.Forms.Label label_highNumber;
        private System.Windows.Forms.Label label_Hz;
        private System.Windows.Forms.Label label_StartRefresh;
        private System.Windows.Forms.Label label_TotalNumberRange;
        private System.Windows.Forms.Label label_OpenTestGrade;
        private Nova.Control.CrystalButton crystalButton_Test;
        private System.Windows.Forms.Label label_OpenTestRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueOpenTest;
        private System.Windows.Forms.CheckBox checkBox_OpenTestSwitch;
        private System.Windows.Forms.Label label_PreParaRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreParamValue;
        private System.Windows.Forms.CheckBox checkBox_PreSwitch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_presentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_bluePersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenPersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_redPersentGain;
        private System.Windows.Forms.Label label_PrePullParameterArange;
        private System.Windows.Forms.Label label_PrePullParameter;
        private System.Windows.Forms.NumericUpDown numericUpDownVal2;
        private System.Windows.Forms.NumericUpDown numericUpDownVal1;
        private System.Windows.Forms.NumericUpDown numericUpDownVal0;
        private System.Windows.Forms.Label label_LowGrayFirstLine;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueFirstLineLowGray;
        private System.Windows.Forms.Label label_FirstLineGreySweepOffset;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenFirstLineLowGray;
        private System.Windows.Forms.NumericUpDown numericUpDown_redFirstLineLowGray;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_FixValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_FixValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_ErrorBegin;
        private System.Windows.Forms.Label label_3dRange;
        private System.Windows.Forms.Label label_ErrorStartValue;
        private System.Windows.Forms.Label label_ErrorBegin;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.CheckBox checkBox_backMode;
        private System.Windows.Forms.Label label_FixValueRange;
        private System.Windows.Forms.Label label_GreenDataPhaseLimit;
        private System.Windows.Forms.Label label_ROScaleRange;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;

        /// <summary>
        /// Designer component container; it starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region -- 私有域 --	
	/// <summary>
	/// 包含换行时正常普通点个数要装换的值
	/// </summary>
	private int BANKLIMIT = 5;	
	/// <summary>
	/// 芯片数据类对象
	/// </summary>
	public ChipLS9935BExtendsConfig _extendProperty = new ChipLS9935BExtendsConfig();
	/// <summary>
	/// 对象浅拷贝标记
	/// </summary>
	private ScanBoardProperty _scanBdProp = null;

	/// <summary>
	/// Nine elimination mode labels, indices 0 to 8. Translate overwrites each entry in place with
	/// its localized text, so the array holds translated text after the first Load.
	/// </summary>
	private string[] _eliminateModle = { "最强", "关闭", "增强", "减弱", "最弱", "默认", "模式4", "模式5", "模式6"};
        /// <summary>
        /// 预设模式类型
        /// </summary>
        private String[] _bankPreset = { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };

	/// <summary>
	/// 标记文本框数据是否改变的bool型值，若为true则需要进行判断
	/// </summary>
	private bool _textValueIsChanged = false;
	/// <summary>
	/// 标记数据是否改变的bool型值，为true则改变，false为没改变
	/// </summary>
	private bool _isChangeValue = false;
	/// <summary>
	/// 标记是否初始化相关数据的bool型值，为true则调用相应数据进行初始化显示
	/// </summary>
	private bool _isIntial = false;

	/// <summary>
	/// 将语言的端口信息加载到Hashtable里
	/// </summary>
	private Hashtable _hsTable=null;

		#endregion
		
		#region -- 属性域 --
        /// <summary>
        /// 对象浅拷贝
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Returns the board property stored by the setter, or null until one has been
            // assigned.
            get
            {
                // This is the caller's own object, not a copy, so ApplyData writes its results
                // into the same board property the caller holds.
                return _scanBdProp;
            }

            // Stores the board and refreshes the working chip data from it. value.ChipPropey is
            // read before anything else, so callers must pass a non-null property.
            set
            {
                // Only an LS9935B chip property is copied in; for any other chip type, or none,
                // _extendProperty keeps whatever it held before while the board reference is still
                // replaced.
                if (value.ChipPropey != null && value.ChipPropey is ChipLS9935BExtendProperty)
                {
                    (value.ChipPropey as ChipLS9935BExtendProperty).CopyTo(_extendProperty);
                }
              
                // The reference is stored after the copy, so ApplyData later writes back to this
                // same board.
                _scanBdProp = value;
            }
        }
               
        #endregion
		
		#region -- 构造函数 --

        /// <summary>
        /// Builds the controls and marks the panel as serving the LS9935B chip type, which the base
        /// class exposes through ChipType.
        /// </summary>
        public UC_LS9935BExtend()
        {
            // Must run first, because every control field is null until it has created them.
            InitializeComponent();
            ChipType = Common.ChipType.LS9935B;
        }

        #endregion

		#region -- 私有函数 --
        /// <summary>
        /// Runs when the control loads. It localizes the text, adjusts the total number display for
        /// the board's module type, fills the controls from _extendProperty, wires the handlers and
        /// forces the gain and gamma handlers to run once.
        /// </summary>
        private void UC_LS9935BExtend_Load(object sender, EventArgs e)
        {

            // Stays true for the whole body, from the language update through the forced handler
            // calls, and is cleared only at the end.
            _isIntial = true;
            // Localizes the option arrays before initilize fills the controls, so the combo boxes
            // can pick up translated text.
            UpdateLanguage();
            // With no board assigned yet the total number display is left as designed; the rest of
            // the load still runs on the current _extendProperty.
            if (null != _scanBdProp)
            {
                //重新加载端口总数提示框并根据具体的型号进行调整显示
                UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
            }         
			
            //Refresh UI data
            initilize(_extendProperty);
			
            //Register event 
            this.floatNumberTextbox_RedGain.LostFocus -= new EventHandler(this.floatNumberTextbox_RedGain_LostFocus);
            // Removing each handler before adding it again keeps exactly one subscription per
            // event, even if Load runs more than once; removing a delegate that was never added
            // does nothing in .NET.
            this.floatNumberTextbox_GreenGain.LostFocus -= new EventHandler(this.floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus -= new EventHandler(this.floatNumberTextbox_BlueGain_LostFocus);

            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(this.floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(this.floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(this.floatNumberTextbox_BlueGain_LostFocus);

            // The combo box handlers are attached only after initilize has set the controls, so
            // the values filled in during setup do not reach them through these subscriptions.
            this.comboBox_LeakageTotal.SelectedIndexChanged -= new EventHandler(comboBox_LeakageTotal_SelectedIndexChanged);
            this.comboBox_GraySelect.SelectedIndexChanged -= new EventHandler(comboBox_GraySelect_SelectedIndexChanged);

            this.comboBox_LeakageTotal.SelectedIndexChanged += new EventHandler(comboBox_LeakageTotal_SelectedIndexChanged);
            this.comboBox_GraySelect.SelectedIndexChanged += new EventHandler(comboBox_GraySelect_SelectedIndexChanged);

            // The scroll handlers are called directly with null sender and arguments to bring the
            // gain display in line with the loaded data; they must not use those arguments.
            this.hScrollBar_RGain_Scroll(null, null);
            this.hScrollBar_GGain_Scroll(null, null);
            this.hScrollBar_BGain_Scroll(null, null);
            // Runs the gamma check box handler once so the dependent gamma controls match the
            // loaded check state.
            this.checkBox_GammaParameter_CheckedChanged(null, null);
			
            // Cleared last, so every call above ran while the flag was set.
            _isIntial = false;
        }
        /// <summary>
        /// 汉化
        /// </summary>
        void Translate()
        {
            // Each entry is looked up by a fixed key, with the current entry as fallback. When the
            // table has no entry for a key, the text stays as it is, for example the sixth mode
            // label stays unchanged when "Default" is missing.
            _hsTable = LanguageTable;
            // Indices 0 to 8 pair with the keys MostEhanced, Close, Enhanced, Decrease,
            // MostDecrease, Default, Module4, Module5 and Module6, in that order.
            _eliminateModle[0] = GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);

            _eliminateModle[5] = GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

             // Indices 0 to 6 of the preset list pair with Others, Preset0 through Preset4 and
             // Custom.
             _bankPreset[0] =  GetLangControlText(_hsTable, "Others", _bankPreset[0]);
             _bankPreset[1] = GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = GetLangControlText(_hsTable, "Custom", _bankPreset[6]);

        }

        #endregion

		#region -- 共有函数 --

        /// <summary>
        /// 将修改后的数据进行保存
        /// </summary>
        public void ApplyData()
        {
            // Steps run in a fixed order: port phase from the board's physical data group count,
            // then the parameter update, then reinitialization, then the pre current setting. The
            // copy onto the board comes last, so the board receives the values as they stand after
            // all four steps.
            _extendProperty.UpdateNovaPortPhase(_scanBdProp.PhysicalDataGroupNum);
            // UpdateParamaters is called with false and Initailize with true; the meaning of these
            // flags lies in the chip property class.
            _extendProperty.UpdateParamaters(false);
            _extendProperty.Initailize(true);
            // Writes the pre current setting before the copy below, so that setting is part of
            // what the board receives.
            this.SetPreCurrent();

            // The as cast gives null when the board's chip property is not an LS9935B property, so
            // the copy target depends on the board holding the matching type.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9935BExtendProperty);
        }

        /// <summary>
        /// 将数据进行保存，在调用ApplyData函数进行数据的保存
        /// </summary>
        public override void SaveDataParam()
        {
            // Saving has no separate logic; it is the same recompute and copy back that ApplyData
            // performs.
            ApplyData();
        }
        /// <summary>
        /// 设置补偿值
        /// </summary>
        private void SetCompsentaValue()
        {
            // The text must parse as a whole integer before anything is stored, so "5800" is
            // accepted while "58.5" or an empty box is rejected.
            int result = 0;
            if (!int.TryParse(textBox_Conpensate.Text, out result))
            {
                // On rejection only the text box is reset to 6000; CompensateValue and the
                // compensation update keep their previous values until the method runs again with
                // valid text.
                textBox_Conpensate.Text = "6000";
            }
            else
            {
                // The text has already parsed as an integer, so this conversion yields that whole
                // number as a double, for example "5800" gives 5800.0.
                double conpersentValue = Convert.ToDouble(textBox_Conpensate.Text);

                // The same value is stored on the property and passed to UpdateConpensate, so the
                // stored field and the recomputed compensation agree.
                _extendProperty.CompensateValue = conpersentValue;
                _extendProperty.UpdateConpensate(conpersentValue);
            }
        }
        /// <summary>
        /// 更新UI语言
        /// </summary>
        private void UpdateLanguage()
        {
            // Translate assigns the same table again, so the result is the same whether Translate
            // is reached from here or called on its own.
            _hsTable = LanguageTable;
            // The arrays are rewritten in place, so later reads of _eliminateModle and _bankPreset
            // see the localized text.
            Translate();
        }
        /// <summary>
        /// 设置RGB偏差
        /// </summary>
        private void SetRGBJump()
        {
            // The working object is created with the field, so this check only matters if the
            // public field has been set to null from outside.
            if (null != _extendProperty)
            {
                // Nine values, three per colour: the two and four jump values and the compensation
                // value for red, green and blue.
                double redJumpTwo, greenJumpTwo, blueJumpTwo, redJumpFour, greenJumpFour, blueJumpFour;
                double redCompsention, greenCompsention, blueCompsention;
                // The parses stop at the first failure, so any text box with non-numeric text,
                // such as an empty red jump two box, leaves all three channels as they were;
                // nothing is stored unless all nine parse.
                if (!double.TryParse(this.textBox_redJumpTwo.Text, out redJumpTwo)
                    || !double.TryParse(this.textBox_greenJumpTwo.Text, out greenJumpTwo)
                    || !double.TryParse(this.textBox_blueJumpTwo.Text, out blueJumpTwo)
                    || !double.TryParse(this.textBox_redJumpFour.Text, out redJumpFour)
                    || !double.TryParse(this.textBox_greenJumpFour.Text, out greenJumpFour)
                    || !double.TryParse(this.textBox_blueJumpFour.Text, out blueJumpFour)
                    || !double.TryParse(this.textBox_redCompsention.Text, out redCompsention)
                    || !double.TryParse(this.textBox_greenCompsention.Text, out greenCompsention)
                    || !double.TryParse(this.textBox_blueCompsention.Text, out blueCompsention))
                {
                    return;
                }
                // Channels are numbered 0 red, 1 green and 2 blue. The compensation value comes
                // between the two and four jump values, so red texts of 1.5, 2 and 3 for jump two,
                // compensation and jump four give FixedJump(0, 1.5, 2, 3, 0).
                this._extendProperty.FixedJump(0, redJumpTwo, redCompsention, redJumpFour, 0);
                this._extendProperty.FixedJump(1, greenJumpTwo, greenCompsention, greenJumpFour, 0);
                this._extendProperty.FixedJump(2, blueJumpTwo, blueCompsention, blueJumpFour, 0);
            }
        }        
        
		#endregion
		
	}
}
