/*
 * A WinForms control, exported through MEF as a UC_ChipExtendBase, that edits the extended
 * settings of the MBI5759 chip on a scan board. Setting ScanBdProp clones the board's chip
 * property into the working copy _extendProperty and picks the ordinary or advanced tab. The Load
 * handler then fills both tabs from that copy. SaveDataParam and GetExtendProperty read only the
 * selected tab back into the copy: the first copies the result onto the board's property, and the
 * second stamps gray depth, subfields and clock multiplier onto it and returns it. ScanBdProp must
 * hold an MBI5759 property before either read-back, because both dereference _extendProperty
 * without a null check.
 */
using System;
using System.Collections;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using static Nova.Resource.Language.MultiLanguageUtils;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;



using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
	[Export(typeof(UC_ChipExtendBase))]
	public partial class UC_MBI5759Extend : UC_ChipExtendBase
	{
		#region 按键复位变量

		/// <summary>
		/// Six reset messages: indexes 0 to 2 are the success texts for reset, auto-reset and
		/// auto-reset time, and indexes 3 to 5 are the matching failure texts. UpdateLanguage
		/// replaces each entry by key, and the Chinese text stays wherever the language table has
		/// no entry.
		/// </summary>
		private string[] Restoration = new string[] { "复位成功", "自动复位设置成功", "自动复位时间设置成功", "复位失败", "自动复位设置失败", "自动复位时间设置失败" };

		#endregion
		/// <summary>
		/// 5759芯片的扩展属性类（用于输出发送给芯片的数据）
		/// </summary>
		private ChipMBI5759ExtendProperty _extendProperty;

		/// <summary>
		/// The advanced tab has nine register groups, in this order: Global1, Global2, Global3, R1,
		/// R2, G1, G2, B1 and B2. Each group has three registers, and each register is split into a
		/// low and a high byte text box, giving 54 boxes that map to bytes 0 to 53 in
		/// InitialSeniorUI.
		/// </summary>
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
		/// <summary>
		/// Holds the custom scan register bytes on the ordinary tab. InitialOrdinaryUI loads it
		/// with SetScanValue, and GetOrdinaryUI reads it back with GetScanValue.
		/// </summary>
		private UC_CustomScan uC_CustomScan_Scan;
		private TabPage tabPage_senior;
		private TabPage tabPage_ordinary;
		/// <summary>
		/// Index 0 is the ordinary tab and index 1 is the advanced tab. The selected index decides
		/// which tab SaveDataParam and GetExtendProperty read from, and GetExtendProperty also sets
		/// IsAdvancedMode from it.
		/// </summary>
		private TabControl tabControl;
		private Panel panel_Mask;
		private CrystalButton crystalButton_Send;
		private CrystalButton crystalButton_Advance;
		private CheckBox checkBox_CustomScan;
		private GroupBox groupBox_SerCong;
		/// <summary>
		/// One of the three swap-error-point grades, with red and green below. InitialOrdinaryUI
		/// clamps each grade into its control's range, and GetOrdinaryUI never writes any of them
		/// back.
		/// </summary>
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
		/// <summary>
		/// The gain scroll bars are loaded directly from the property's RedGain, GreenGain and
		/// BlueGain. Their scroll handlers are then run once so anything they derive from the value
		/// is refreshed.
		/// </summary>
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

		/// <summary>
		/// 当前芯片所保存的伽玛表
		/// </summary>
		private byte[] _gammaTable = new byte[512];
		/// <summary>
		/// 伽玛名称
		/// </summary>
		private string GAMMANAMEA = "AAAAA.gamdat";
		/// <summary>
		/// File names of the B, C and D preset gamma tables, following GAMMANAMEA.
		/// </summary>
		private string GAMMANAMEB = "BBBBB.gamdat";
		private string GAMMANAMEC = "CCCCC.gamdat";
		private string GAMMANAMED = "DDDDD.gamdat";
		/// <summary>
		/// 高级模式
		/// </summary>
		private string _str_SeniorMode = "高级模式";
		/// <summary>
		/// 普通模式
		/// </summary>
		private string _str_OrdinaryMode = "普通模式";
		/// <summary>
		/// 发送成功提示
		/// </summary>
		private string _str_SendSuccesed = "发送成功！";
		/// <summary>
		/// 发送失败提示
		/// </summary>
		private string _str_SendFailed = "发送失败！";
		/// <summary>
		/// 扫描模式
		/// </summary>
		private string _str_ScanModeType = "扫描";
		/// <summary>
		/// 输入格式错误
		/// </summary>
		private string _str_InputDataFormat = "格式不正确！（请输入0x00 ~0xFF之间两位十六进制数）";
		/// <summary>
		/// 调色调亮传入参数信息
		/// </summary>
		private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
		private PopButton _popButton = null;
		/// <summary>
		/// 当前设置增益信息
		/// </summary>
		private CurrentGainStepInfo _curDisplayChipInfo = new CurrentGainStepInfo();

		/// <summary>
		/// 调色调亮数据是否改变
		/// </summary>
		private bool _textValueIsChanged = false;

		private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();

		/// <summary>
		/// Source of the gains that GetOrdinaryUI writes back into the property. The scroll bars
		/// are not read at that point, so this object must already hold the wanted gains.
		/// </summary>
		private GainInfo _sendGainInfo = new GainInfo();
		private bool _isClick = false;
		private bool _isSendData = false;
		/// <summary>
		/// 语言资源table
		/// </summary>
		private Hashtable _hsTable = null;
		/// <summary>
		/// 时钟倍频
		/// </summary>
		private bool _isGclkMutiplier = false;
		/// <summary>
		/// 灰度比特数
		/// </summary>
		private int _grayDepth = 16;
		/// <summary>
		/// 当前默认伽玛类型
		/// </summary>
		private DefaultGammaType _gammaType = DefaultGammaType.ST2;

		/// <summary>
		/// Designer component container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 获取当前获取前的增益数
		/// </summary>
		public GainInfo SendGainInfo
		{
			// Returns the same GainInfo instance every time, so callers see any later change to
			// its fields.
			get { return _sendGainInfo; }
		}
		public override ScanBoardProperty ScanBdProp
		{
			get
			{
				return _scanBdProp;
			}
			set
			{
				// The new value is always stored. If its chip property is not an MBI5759 property,
				// _extendProperty and the cached gain, clock and gray values keep whatever they
				// held before.
				_scanBdProp = value;
				if (_scanBdProp.ChipPropey is ChipMBI5759ExtendProperty)
				{
					// Edits go to a clone, so the board's own property stays unchanged until
					// SaveDataParam copies the clone back with CopyTo.
					_extendProperty = (_scanBdProp.ChipPropey as ChipMBI5759ExtendProperty).Clone() as ChipMBI5759ExtendProperty;
					// _curDisplayChipInfo now refers to the clone's gain step info, not to the
					// board property's.
					_curDisplayChipInfo = _extendProperty.CurrentGainStepInfo;
					_isGclkMutiplier = _extendProperty.GetGCLKMutiplierEnable();
					// Gray depth defaults to 16 until a property is assigned here.
					// GetExtendProperty writes this cached value back.
					_grayDepth = _extendProperty.GetGrayScale();

					// Opens the tab that matches the stored mode, and that tab in turn decides
					// which one is read back later.
					if (_extendProperty.IsAdvancedMode)
					{
						tabControl.SelectedIndex = 1;
					}
					else
					{
						tabControl.SelectedIndex = 0;
					}
				}
			}
		}

		/// <summary>
		/// Fills every user-facing string from LanguageTable, keeping the built-in Chinese default
		/// when a key is missing. It also stores the table in _hsTable, and finally pushes the
		/// scan-mode label to the custom scan control.
		/// </summary>
		private void UpdateLanguage()
		{
			string varString = "";
			// Both locals refer to the same table. _hsTable is kept for the later
			// GetLangControlText lookups.
			Hashtable Table_Lang = LanguageTable;
			_hsTable = LanguageTable;
			_str_SeniorMode = CustomTransform.GetLanguageString("AdvancedMode", Table_Lang, out varString) ? varString : _str_SeniorMode;
			_str_OrdinaryMode = CustomTransform.GetLanguageString("CommonsMode", Table_Lang, out varString) ? varString : _str_OrdinaryMode;
			_str_SendFailed = CustomTransform.GetLanguageString("SendDataFail", Table_Lang, out varString) ? varString : _str_SendFailed;
			_str_SendSuccesed = CustomTransform.GetLanguageString("SendDataSuccess", Table_Lang, out varString) ? varString : _str_SendSuccesed;
			_str_ScanModeType = CustomTransform.GetLanguageString("ScanModeType", Table_Lang, out varString) ? varString : _str_ScanModeType;
			_str_InputDataFormat = CustomTransform.GetLanguageString("InputDataFormat", Table_Lang, out varString) ? varString : _str_InputDataFormat;
			// The Restoration entries go through GetLangControlText, which looks keys up in lower
			// case. The strings above go through CustomTransform instead.
			Restoration[0] = GetLangControlText(_hsTable, "ResetSuccessfully", Restoration[0]);//复位成功
			Restoration[1] = GetLangControlText(_hsTable, "AutomaticResetSuccessfully", Restoration[1]);//自动复位设置成功

			Restoration[2] = GetLangControlText(_hsTable, "AutomaticResetTimeSetSuccessfully", Restoration[2]);//自动复位时间设置成功
			Restoration[3] = GetLangControlText(_hsTable, "ResetFailed", Restoration[3]);//复位失败
			Restoration[4] = GetLangControlText(_hsTable, "SettingTheAutomaticResetFailed", Restoration[4]);//设置自动复位失败
			Restoration[5] = GetLangControlText(_hsTable, "SettingTheAutomaticResetTimeFailed", Restoration[5]);//设置自动复位时间失败

			uC_CustomScan_Scan.SetScanText(_str_ScanModeType);
		}

		/// <summary>
		/// Returns defaultText when the table is null or has no entry for the key. The lookup
		/// lower-cases the key, so "ResetFailed" is looked up as "resetfailed", and the table must
		/// store its keys in lower case for a match.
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
		/// Builds the designer controls and tags the control with ChipType.Chip_MBI5759. No chip
		/// data is loaded until ScanBdProp is set and Load runs.
		/// </summary>
		public UC_MBI5759Extend()
		{
			InitializeComponent();
			ChipType = ChipType.Chip_MBI5759;
		}
		/// <summary>
		/// Reads only the selected tab, so edits made on the other tab are not saved. Unlike
		/// GetExtendProperty, it leaves IsAdvancedMode, gray depth, subfields and clock multiplier
		/// unchanged.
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
			// The board property is cast with as, so CopyTo receives null when that property is
			// not an MBI5759 property.
			_extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBI5759ExtendProperty);
			ChangeGammaValue();
		}
		/// <summary>
		/// The language strings load first, so the scan label is set before any data is shown. Both
		/// tabs are filled whichever one is selected, and InitialOrdinaryUI and InitialSeniorUI
		/// return early if no MBI5759 property was assigned.
		/// </summary>
		private void UC_MBI5759Extend_Load(object sender, EventArgs e)
		{
			UpdateLanguage();
			InitialOrdinaryUI(_extendProperty);
			InitialSeniorUI(_extendProperty);
			InitialGain();
			InitialPopButton();
			Initial5252Reset();
		}
		/// <summary>
		/// Returns the working copy itself rather than a new object, so later UI read-backs keep
		/// changing the instance the caller holds.
		/// </summary>
		public ChipMBI5759ExtendProperty GetExtendProperty()
		{
			if (tabControl.SelectedIndex == 0)
			{
				GetOrdinaryUI(_extendProperty);
				_extendProperty.IsAdvancedMode = false;
			}
			else
			{
				GetSeniorUI(_extendProperty);
				_extendProperty.IsAdvancedMode = true;
			}
			_extendProperty.SetGrayScale(_grayDepth);
			// The cast to byte keeps only the low eight bits of SubFields when the value is above
			// 255.
			_extendProperty.SetSubField((byte)ScanBdProp.SubFields);
			_extendProperty.SetGCLKMutiplierEnable(_isGclkMutiplier);
			return _extendProperty;
		}

		private string _str_Tag_SetConfigRegister = "SetConfigRegister";
		#region 芯片数据
		/// <summary>
		/// Loads the ordinary tab from the property: custom scan bytes and enable flag,
		/// swap-error-point grades and auto-correct flag, the three low-gray compensation sets, and
		/// then the gains.
		/// </summary>
		private void InitialOrdinaryUI(ChipMBI5759ExtendProperty extendProperty)
		{
			if (extendProperty == null)
			{
				return;
			}
			//扫描customScan赋值
			byte[] registerData = extendProperty.CustomExtendProperty.GetSeniorValue();
			// This is read before the scan control is shown, so SetUC_CustomScan_ScanVisible can
			// use the same flag further down.
			bool isCustomScan = extendProperty.GetCustomScanEnable();
			byte punctuation = 0;
			byte green = 0;
			byte blue = 0;
			// Returns the red, green and blue grades through out parameters. The red grade lands
			// in the variable named punctuation.
			extendProperty.GetSwipPointGrade(out punctuation, out green, out blue);
			this.uC_CustomScan_Scan.SetScanValue(registerData);
			this.checkBox_CustomScan.Checked = isCustomScan;
			//自动纠错
			this.checkBox_SetConfig.Checked = extendProperty.GetStarSwipPointEenble();
			// A stored grade outside the control's range would make NumericUpDown.Value throw, so
			// it is clamped. Red, green and blue fall back to the minimum.
			if (punctuation >= numericUpDown_RSwapErrorPoint.Minimum && punctuation <= numericUpDown_RSwapErrorPoint.Maximum)
			{
				numericUpDown_RSwapErrorPoint.Value = punctuation;
			}
			else
			{
				numericUpDown_RSwapErrorPoint.Value = numericUpDown_RSwapErrorPoint.Minimum;
			}
			if (green >= numericUpDown_GSwapErrorPoint.Minimum && green <= numericUpDown_GSwapErrorPoint.Maximum)
			{
				numericUpDown_GSwapErrorPoint.Value = green;
			}
			else
			{
				numericUpDown_GSwapErrorPoint.Value = numericUpDown_GSwapErrorPoint.Minimum;
			}
			if (blue >= numericUpDown_BSwapErrorPoint.Minimum && blue <= numericUpDown_BSwapErrorPoint.Maximum)
			{
				numericUpDown_BSwapErrorPoint.Value = blue;
			}
			else
			{
				numericUpDown_BSwapErrorPoint.Value = numericUpDown_BSwapErrorPoint.Minimum;
			}
			//是否扫描
			SetUC_CustomScan_ScanVisible(isCustomScan);
			//低灰补偿1
			SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionOne, extendProperty.GRGBExtendProperty.RLowGrayCompsentionOne);
			SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionOne, extendProperty.GRGBExtendProperty.GLowGrayCompsentionOne);
			SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionOne, extendProperty.GRGBExtendProperty.BLowGrayCompsentionOne);
			//低灰补偿2
			SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionTwo, extendProperty.GRGBExtendProperty.RLowGrayCompsentionTwo);
			SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionTwo, extendProperty.GRGBExtendProperty.GLowGrayCompsentionTwo);
			SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionTwo, extendProperty.GRGBExtendProperty.BLowGrayCompsentionTwo);
			//高灰补偿
			SetNumericUpDownControlValue(numericUpDown_RAdvancedLowGrayCompsention, extendProperty.GRGBExtendProperty.RAdvancedLowGrayCompsention);
			SetNumericUpDownControlValue(numericUpDown_GAdvancedLowGrayCompsention, extendProperty.GRGBExtendProperty.GAdvancedLowGrayCompsention);
			SetNumericUpDownControlValue(numericUpDown_BAdvancedLowGrayCompsention, extendProperty.GRGBExtendProperty.BAdvancedLowGrayCompsention);
			//色温
			this.hScrollBar_RGain.Value = (int)_extendProperty.GRGBExtendProperty.RedGain;
			this.hScrollBar_GGain.Value = (int)_extendProperty.GRGBExtendProperty.GreenGain;
			this.hScrollBar_BGain.Value = (int)_extendProperty.GRGBExtendProperty.BlueGain;
			// The scroll handlers are called directly with null sender and args, so they must not
			// dereference either argument.
			this.hScrollBar_RGain_Scroll(null, null);
			this.hScrollBar_GGain_Scroll(null, null);
			this.hScrollBar_BGain_Scroll(null, null);
		}

		/// <summary>
		/// Reverse of InitialOrdinaryUI for the scan bytes, the custom scan flag, the compensation
		/// values and the gains. The swap-error-point grades and the auto-correct flag are not
		/// written here.
		/// </summary>
		private void GetOrdinaryUI(ChipMBI5759ExtendProperty extendProperty)
		{
			if (extendProperty == null)
			{
				return;
			}
			byte[] registerData = uC_CustomScan_Scan.GetScanValue();
			bool isCustomScan = checkBox_CustomScan.Checked;

			extendProperty.CustomExtendProperty.SetSeniorValue(registerData);
			extendProperty.SetCustomEnable(isCustomScan);

			//低灰补偿1
			extendProperty.GRGBExtendProperty.RLowGrayCompsentionOne = (byte)numericUpDown_RLowGrayCompsentionOne.Value;
			extendProperty.GRGBExtendProperty.GLowGrayCompsentionOne = (byte)numericUpDown_GLowGrayCompsentionOne.Value;
			extendProperty.GRGBExtendProperty.BLowGrayCompsentionOne = (byte)numericUpDown_BLowGrayCompsentionOne.Value;
			//低灰补偿2
			extendProperty.GRGBExtendProperty.RLowGrayCompsentionTwo = (byte)numericUpDown_RLowGrayCompsentionTwo.Value;
			extendProperty.GRGBExtendProperty.GLowGrayCompsentionTwo = (byte)numericUpDown_GLowGrayCompsentionTwo.Value;
			extendProperty.GRGBExtendProperty.BLowGrayCompsentionTwo = (byte)numericUpDown_BLowGrayCompsentionTwo.Value;
			//高灰补偿
			extendProperty.GRGBExtendProperty.RAdvancedLowGrayCompsention = (byte)numericUpDown_RAdvancedLowGrayCompsention.Value;
			extendProperty.GRGBExtendProperty.GAdvancedLowGrayCompsention = (byte)numericUpDown_GAdvancedLowGrayCompsention.Value;
			extendProperty.GRGBExtendProperty.BAdvancedLowGrayCompsention = (byte)numericUpDown_BAdvancedLowGrayCompsention.Value;

			// Gains come from _sendGainInfo, not from the scroll bars shown on the tab.
			extendProperty.GRGBExtendProperty.RedGain = (byte)_sendGainInfo.RedGain;
			extendProperty.GRGBExtendProperty.GreenGain = (byte)_sendGainInfo.GreenGain;
			extendProperty.GRGBExtendProperty.BlueGain = (byte)_sendGainInfo.BlueGain;
		}

		/// <summary>
		/// Shows the 54 advanced register bytes as two-digit uppercase hex. GetSeniorValue must
		/// return at least 54 bytes, or IndexOutOfRangeException is thrown partway through and some
		/// boxes are left unfilled.
		/// </summary>
		private void InitialSeniorUI(ChipMBI5759ExtendProperty extendProperty)
		{
			if (extendProperty == null)
			{
				return;
			}
			byte[] registerData = extendProperty.GRGBExtendProperty.GetSeniorValue();
			// The byte index is group*6 + (register-1)*2 + (1 for high). For R1 Register2 High, R1
			// is group 3, so 18+2+1 = 21. For G2 Register3 Low, G2 is group 6, so 36+4 = 40. X2
			// turns 10 into "0A" and 255 into "FF".
			textBox_Global1_Register1_Low.Text = registerData[0].ToString("X2");
			textBox_Global1_Register1_High.Text = registerData[1].ToString("X2");
			textBox_Global1_Register2_Low.Text = registerData[2].ToString("X2");
			textBox_Global1_Register2_High.Text = registerData[3].ToString("X2");
			textBox_Global1_Register3_Low.Text = registerData[4].ToString("X2");
			textBox_Global1_Register3_high.Text = registerData[5].ToString("X2");
			textBox_Global2_Register1_Low.Text = registerData[6].ToString("X2");
			textBox_Global2_Register1_High.Text = registerData[7].ToString("X2");
			textBox_Global2_Register2_Low.Text = registerData[8].ToString("X2");
			textBox_Global2_Register2_High.Text = registerData[9].ToString("X2");
			textBox_Global2_Register3_Low.Text = registerData[10].ToString("X2");
			textBox_Global2_Register3_high.Text = registerData[11].ToString("X2");
			textBox_Global3_Register1_Low.Text = registerData[12].ToString("X2");
			textBox_Global3_Register1_High.Text = registerData[13].ToString("X2");
			textBox_Global3_Register2_Low.Text = registerData[14].ToString("X2");
			textBox_Global3_Register2_High.Text = registerData[15].ToString("X2");
			textBox_Global3_Register3_Low.Text = registerData[16].ToString("X2");
			textBox_Global3_Register3_High.Text = registerData[17].ToString("X2");
			textBox_R1_Register1_Low.Text = registerData[18].ToString("X2");
			textBox_R1_Register1_High.Text = registerData[19].ToString("X2");
			textBox_R1_Register2_Low.Text = registerData[20].ToString("X2");
			textBox_R1_Register2_High.Text = registerData[21].ToString("X2");
			textBox_R1_Register3_Low.Text = registerData[22].ToString("X2");
			textBox_R1_Register3_High.Text = registerData[23].ToString("X2");
			textBox_R2_Register1_Low.Text = registerData[24].ToString("X2");
			textBox_R2_Register1_High.Text = registerData[25].ToString("X2");
			textBox_R2_Register2_Low.Text = registerData[26].ToString("X2");
			textBox_R2_Register2_High.Text = registerData[27].ToString("X2");
			textBox_R2_Register3_Low.Text = registerData[28].ToString("X2");
			textBox_R2_Register3_High.Text = registerData[29].ToString("X2");
			textBox_G1_Register1_Low.Text = registerData[30].ToString("X2");
			textBox_G1_Register1_High.Text = registerData[31].ToString("X2");
			textBox_G1_Register2_Low.Text = registerData[32].ToString("X2");
			textBox_G1_Register2_High.Text = registerData[33].ToString("X2");
			textBox_G1_Register3_Low.Text = registerData[34].ToString("X2");
			textBox_G1_Register3_High.Text = registerData[35].ToString("X2");
			textBox_G2_Register1_Low.Text = registerData[36].ToString("X2");
			textBox_G2_Register1_High.Text = registerData[37].ToString("X2");
			textBox_G2_Register2_Low.Text = registerData[38].ToString("X2");
			textBox_G2_Register2_High.Text = registerData[39].ToString("X2");
			textBox_G2_Register3_Low.Text = registerData[40].ToString("X2");
			textBox_G2_Register3_High.Text = registerData[41].ToString("X2");
			textBox_B1_Register1_Low.Text = registerData[42].ToString("X2");
			textBox_B1_Register1_High.Text = registerData[43].ToString("X2");
			textBox_B1_Register2_Low.Text = registerData[44].ToString("X2");
			textBox_B1_Register2_High.Text = registerData[45].ToString("X2");
			textBox_B1_Register3_Low.Text = registerData[46].ToString("X2");
			textBox_B1_Register3_High.Text = registerData[47].ToString("X2");
			textBox_B2_Register1_Low.Text = registerData[48].ToString("X2");
			textBox_B2_Register1_High.Text = registerData[49].ToString("X2");
			textBox_B2_Register2_Low.Text = registerData[50].ToString("X2");
			textBox_B2_Register2_High.Text = registerData[51].ToString("X2");
			textBox_B2_Register3_Low.Text = registerData[52].ToString("X2");
			textBox_B2_Register3_High.Text = registerData[53].ToString("X2");
		}

		#endregion
	}
}
