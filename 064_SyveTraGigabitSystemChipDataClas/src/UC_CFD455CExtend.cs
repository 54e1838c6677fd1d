/*
 * Provides the WinForms editor for a chip's extended register settings, offering two views over
 * one ChipCFD455CRGBVExtendProperty: a normal panel with per-channel R, G and B controls, and an
 * expert panel of five raw register groups. The ScanBdProp setter clones the incoming chip
 * property into _extendProperty, and the Load handler fills both panels from it. Edits flow back
 * through GetOrdinaryFromUI or GetAdvanceFromUI, depending on IsAdvancedMode. SaveDataParam, the
 * Send button and the default-value button all write _extendProperty back into m_ScanBdProp, and
 * Send then serialises five register groups and writes them to the hardware, with
 * CompleteRequestDealing reporting each acknowledgement on the UI thread. A chip-group strategy
 * lookup decides whether the scatter, data-output, open-speed and Delay0 rows are shown and
 * stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	/// <summary>
	/// UC_CFD455CExtend 的摘要说明.
	/// </summary>
	public partial class UC_CFD455CExtend
		: UC_ChipExtendBase, IChipGroupMember
	{
		#region 成员变量

		/// <summary>
		/// 记录操作区，是否单击切换
		/// </summary>
		private bool _isClick = false;

		/// <summary>
		/// 初始化数据
		/// </summary>
		private bool _isInitUI = false;

		/// <summary>
		/// 注册属性
		/// </summary>
		private ChipCFD455CRGBVExtendProperty _extendProperty = new ChipCFD455CRGBVExtendProperty();

		/// <summary>
		/// 耦合优化模式
		/// </summary>
		private readonly string[] _strCouplingOptimizationMode = new string[] { "手动", "自动" };

		/// <summary>
		/// 扫描模式
		/// </summary>
		private readonly string[] _strScanMode = new string[] { "正常", "奇偶扫" };

		/// <summary>
		/// 打开速度
		/// </summary>
		private readonly string[] _strOpenSpeed = new string[] { "慢", "快" };

		/// <summary>
		/// 数据输出
		/// </summary>
		private readonly string[] _strDataOutput = new string[] { "下降沿", "上升沿" };

		/// <summary>
		/// 发送数据对象
		/// </summary>
		private ScanBoardProperty m_ScanBdProp = new ScanBoardProperty();

		#endregion 成员变量

		/// <summary>
		/// 定义的控件数据
		/// </summary>
		public override ScanBoardProperty ScanBdProp
		{
			// Every read first copies the working _extendProperty into the chip property held by
			// m_ScanBdProp, so callers see the latest edits. Reading this property therefore
			// changes that shared object, and this includes the indirect reads in ChipMemberIndex,
			// SaveDataParam and the default-value handler.
			get
			{
				// The as-cast yields null when ChipPropey holds a different property type, and
				// CopyTo then receives that null.
				this._extendProperty.CopyTo(
					this.m_ScanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty);

				return m_ScanBdProp;
			}

			set
			{
				// Only a chip property of the matching type replaces the working copy. For any
				// other type the previous _extendProperty stays in place, while m_ScanBdProp is
				// still swapped below. A null value fails here on the ChipPropey access.
				if (value.ChipPropey is ChipCFD455CRGBVExtendProperty)
				{
					ChipCFD455CRGBVExtendProperty pro = value.ChipPropey as ChipCFD455CRGBVExtendProperty;
					// A clone is kept so that edits in the panels do not reach the caller's object
					// until ScanBdProp is read or SaveDataParam copies them back.
					this._extendProperty = (ChipCFD455CRGBVExtendProperty)pro.Clone();
				}

				// The incoming board object itself is stored, not a copy, and ResetScanBdPropData
				// later reads its scan type, subfields and gray depth.
				this.m_ScanBdProp = value;
			}
		}

		/// <summary>
		/// 芯片具体型号
		/// </summary>
		public int ChipMemberIndex
		{
			get
			{
				// This read goes through the ScanBdProp getter, so each access also runs the
				// CopyTo step there.
				return ScanBdProp.StandardLedModuleProp.DriverTypePro;
			}
		}

		/// <summary>
		/// Fixed decode type reported to the chip group. It does not depend on any setting in this
		/// control.
		/// </summary>
		public DecodeType CurrentDecode
		{
			get
			{
				return DecodeType.Ffff;
			}
		}

		/// <summary>
		/// Explicit IChipGroupMember implementation that exposes the chip type assigned in the
		/// constructor.
		/// </summary>
		ChipType IChipGroupMember.ChipType
		{
			get
			{
				return base.ChipType;
			}
		}

		#region 其他

		/// <summary>
		/// Designer controls are created before ChipType is set. The type value is cast to int for
		/// every ChipCFD455CGroupManager strategy lookup in this class.
		/// </summary>
		public UC_CFD455CExtend()
			: base()
		{
			// 该调用是 Windows.Forms 设计器所必需的。
			InitializeComponent();

			// 设置当前芯片类型
			base.ChipType = new ChipType(281);
		}

		private void UC_CFD455CExtend_Load(object sender, EventArgs e)
		{
			// Runs before InitComboxItems because the Init list builders read the _str arrays.
			// Translating afterwards would leave the combo boxes showing the untranslated
			// defaults.
			Translate2();

			InitComboxItems();
			UpdateLanguage();
			// Runs after UpdateLanguage so the register editors receive the language file first
			// and then their names from StrRegList.
			Translate();

			// Both panels are filled whatever the current mode is, so either view already holds
			// loaded data when the user switches.
			UpdateAdvancedUI();
			UpdateOrdinaryUI();
			// Sets the gain step info and then reapplies the gains, because UpdateOrdinaryUI
			// pushed the gains before GainStepInfo was assigned.
			InitCurrentGain();

			// Hides the chip-specific rows after data has been loaded into them.
			SetVisible();

			// _isClick is still false here, so EnabledControl only chooses the visible panel and
			// the button text, without moving data between the panels.
			EnabledControl(_extendProperty.IsAdvancedMode);

			// Assigning Checked raises CheckedChanged when the value differs from the designer
			// default of unchecked. A stored SoftReset of true therefore sends the soft-reset
			// register write during Load.
			this.checkBox_OpenTestToZero.Checked = this._extendProperty.SoftReset;

			// The designer places panel_Expert at x=700. Moving it onto panel_Normal makes both
			// panels occupy the same area, with only one visible at a time.
			panel_Expert.Location = panel_Normal.Location;

			// Narrows the control from its designer width of 1330 to a single panel width of 674,
			// cutting off the area where the expert panel was designed.
			this.Size = new Size(674, this.Size.Height);
		}

		/// <summary>
		/// 根据芯片组配置控制控件显示
		/// </summary>
		private void SetVisible()
		{
			// Asks the chip-group strategy for the first IsOpenUIControlConfigPart entry for this
			// member. Its Value is the chip string that decides which rows apply.
			var ret = ChipCFD455CGroupManager.GetChipGroupStrategy((int)base.ChipType).Order<IChipGroupMember, string>(this,
				EnumBehaviourType.IsOpenUIControlConfigPart).FirstOrDefault();
			string chip = ret.Value;

			bool visible = true;

			// Only "C8455" hides the rows. "CFD455C" and any other string keep them visible,
			// because visible starts as true.
			switch (chip)
			{
				case "CFD455C":
					visible = true;
					break;
				case "C8455":
					visible = false;
					break;
			}

			// 低灰打散模式
			label_LowAshplay.Visible = visible;
			// These four row groups are the same ones that GetOrdinaryFromUI and UpdateOrdinaryUI
			// skip for "C8455", so hidden controls are neither read nor written.
			numericUpDown_RLowGrayScatterMode.Visible =
			numericUpDown_GLowGrayScatterMode.Visible =
			numericUpDown_BLowGrayScatterMode.Visible =
			label_LowGrayScatterModeRange.Visible = visible;

			// 数据输出
			label_DataExportSetting.Visible
			= comboBox_RDataOutput.Visible
			= comboBox_GDataOutput.Visible
			= comboBox_BDataOutput.Visible
			= visible;


			// 打开速度
			label_OpenSpeed.Visible
				= comboBox_ROpenSpeed.Visible
				= comboBox_GOpenSpeed.Visible
				= comboBox_BOpenSpeed.Visible
				= visible;

			//  Delay0
			label_Delay.Visible
				= comboBox_RDelay.Visible
				= comboBox_GDelay.Visible
				= comboBox_BDelay.Visible
				= visible;
		}

		/// <summary>
		/// 获取界面数据,保存数据
		/// </summary>
		public override void SaveDataParam()
		{
			// The mode flag decides which panel is the source of the saved values. The controls in
			// the other panel are ignored for this save.
			if (this._extendProperty.IsAdvancedMode)
			{
				this.GetAdvanceFromUI();
				this._extendProperty.IsAdvancedMode = true;
			}
			else
			{
				this.GetOrdinaryFromUI();
				this._extendProperty.IsAdvancedMode = false;
			}
			// Copies scan type, subfields and gray depth from m_ScanBdProp into _extendProperty
			// before it is stored, so the saved property carries the current scan setup.
			this.ResetScanBdPropData();
			// From here on ChipPropey refers to the working object itself rather than to a copy.
			// Later reads of ScanBdProp then copy _extendProperty onto that same instance.
			this.m_ScanBdProp.ChipPropey = this._extendProperty;

			// 这句代码对于CFD455C/CFD455CA/CFD440C都很关键

			// CFD455C/CFD455CA/CFD440C发送高级模式数据， 在高级模式里编辑了时序配置参数， 然后切到普通模式下， 按回车键触发“刷新”动作， 再回到高级模式， 发的数据又原来一致。 原来的时序配置参数编辑框里显示的还是时序配置参数编辑之前的数据， 只有普通模式下编辑了相关参数， 才解决。
			this._extendProperty.CopyTo(
				this.ScanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty);
		}

		/// <summary>
		/// 翻译
		/// </summary>
		private void Translate()
		{
			// Each of the five register editors gets the current language before its name is set
			// below.
			this.ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
			this.ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
			this.ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
			this.ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
			this.ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);

			// StrRegList must hold at least five entries, or the indexing here throws. Entry i
			// names the editor that shows register group i+1.
			this.ChipExtReg1.RegName = StrRegList[0];
			this.ChipExtReg2.RegName = StrRegList[1];
			this.ChipExtReg3.RegName = StrRegList[2];
			this.ChipExtReg4.RegName = StrRegList[3];
			this.ChipExtReg5.RegName = StrRegList[4];
		}

		private void Translate2()
		{
			// Each lookup passes the current array entry as the fallback text, so a missing key
			// keeps the Chinese default. The readonly arrays are changed in place, which readonly
			// allows because only the array reference is fixed.
			this._strCouplingOptimizationMode[0] = GetLangControlText(this.LanguageTable, "Manual", this._strCouplingOptimizationMode[0]);
			this._strCouplingOptimizationMode[1] = GetLangControlText(this.LanguageTable, "Automatic", this._strCouplingOptimizationMode[1]);
			this._strScanMode[0] = GetLangControlText(this.LanguageTable, "Normal", this._strScanMode[0]);
			this._strScanMode[1] = GetLangControlText(this.LanguageTable, "OddEvenScan", this._strScanMode[1]);
			this._strOpenSpeed[0] = GetLangControlText(this.LanguageTable, "slow", this._strOpenSpeed[0]);
			this._strOpenSpeed[1] = GetLangControlText(this.LanguageTable, "fast", this._strOpenSpeed[1]);
			this._strDataOutput[0] = GetLangControlText(this.LanguageTable, "FallingEdge", this._strDataOutput[0]);
			this._strDataOutput[1] = GetLangControlText(this.LanguageTable, "RisingEdge", this._strDataOutput[1]);
		}

		private void ResetScanBdPropData()
		{
			// These three values come from the board property passed into ScanBdProp and overwrite
			// whatever _extendProperty held. The first two are narrowed to byte.
			_extendProperty.ScanType = (byte)this.m_ScanBdProp.StandardLedModuleProp.ScanType;
			_extendProperty.SubField = (byte)this.m_ScanBdProp.SubFields;
			_extendProperty.GrayDepth = this.m_ScanBdProp.GrayDepth;
		}

		private void SetDisPlayMember()
		{
			// "Name" must match a property on ComboBoxDataSet. Each combo shows that property,
			// while saving reads the code from Data.
			this.comboBox_RCouplingOptimizationMode.DisplayMember =
			this.comboBox_GCouplingOptimizationMode.DisplayMember =
			this.comboBox_BCouplingOptimizationMode.DisplayMember = "Name";

			this.comboBox_RScanMode.DisplayMember =
			this.comboBox_GScanMode.DisplayMember =
			this.comboBox_BScanMode.DisplayMember = "Name";

			this.comboBox_ROpenSpeed.DisplayMember =
			this.comboBox_GOpenSpeed.DisplayMember =
			this.comboBox_BOpenSpeed.DisplayMember = "Name";

			this.comboBox_RCurrentGear.DisplayMember =
			this.comboBox_GCurrentGear.DisplayMember =
			this.comboBox_BCurrentGear.DisplayMember = "Name";

			this.comboBox_RConstantCurrentInflectionPoint.DisplayMember =
			this.comboBox_GConstantCurrentInflectionPoint.DisplayMember =
			this.comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";

			this.comboBox_ROpenCheckThresholdValue.DisplayMember =
			this.comboBox_GOpenCheckThresholdValue.DisplayMember =
			this.comboBox_BOpenCheckThresholdValue.DisplayMember = "Name";

			this.comboBox_RDataOutput.DisplayMember =
			this.comboBox_GDataOutput.DisplayMember =
			this.comboBox_BDataOutput.DisplayMember = "Name";

			// The Delay0 combos use the same display member. They are only read and written when
			// the chip string is not "C8455".
			this.comboBox_RDelay.DisplayMember =
			this.comboBox_GDelay.DisplayMember =
			this.comboBox_BDelay.DisplayMember = "Name";
		}

		private void InitComboxItems()
		{
			// Each combo gets its own freshly built list. If the R, G and B boxes shared one list,
			// the BindingContext would give them a common currency manager, and picking an item in
			// one box would move the other two as well.
			this.comboBox_RCouplingOptimizationMode.DataSource = InitCouplingOptimizationMode();
			this.comboBox_GCouplingOptimizationMode.DataSource = InitCouplingOptimizationMode();
			this.comboBox_BCouplingOptimizationMode.DataSource = InitCouplingOptimizationMode();

			this.comboBox_RScanMode.DataSource = InitScanMode();
			this.comboBox_GScanMode.DataSource = InitScanMode();
			this.comboBox_BScanMode.DataSource = InitScanMode();

			this.comboBox_ROpenSpeed.DataSource = InitOpenSpeed();
			this.comboBox_GOpenSpeed.DataSource = InitOpenSpeed();
			this.comboBox_BOpenSpeed.DataSource = InitOpenSpeed();

			this.comboBox_RCurrentGear.DataSource = InitCurrentGear();
			this.comboBox_GCurrentGear.DataSource = InitCurrentGear();
			this.comboBox_BCurrentGear.DataSource = InitCurrentGear();

			this.comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
			this.comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
			this.comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();

			this.comboBox_ROpenCheckThresholdValue.DataSource = InitOpenCheckThresholdValue();
			this.comboBox_GOpenCheckThresholdValue.DataSource = InitOpenCheckThresholdValue();
			this.comboBox_BOpenCheckThresholdValue.DataSource = InitOpenCheckThresholdValue();

			this.comboBox_RDataOutput.DataSource = InitDataOutput();
			this.comboBox_GDataOutput.DataSource = InitDataOutput();
			this.comboBox_BDataOutput.DataSource = InitDataOutput();

			this.comboBox_RDelay.DataSource = InitDelay0();
			this.comboBox_GDelay.DataSource = InitDelay0();
			this.comboBox_BDelay.DataSource = InitDelay0();

			// Display members are set once every DataSource is in place.
			SetDisPlayMember();
		}

		private List<ComboBoxDataSet> InitOpenSpeed()
		{
			// Display text comes from the translated _strOpenSpeed, so this must run after
			// Translate2. The first entry stores Data 0 and the second stores 1.
			return new List<ComboBoxDataSet>
				       {
					       new ComboBoxDataSet(_strOpenSpeed[0],0), // 慢
					       new ComboBoxDataSet(_strOpenSpeed[1],1)// 快
				       };
		}

		private List<ComboBoxDataSet> InitCouplingOptimizationMode()
		{
			// The first translated entry stores Data 0 and the second stores 1. SetComBoxValue
			// later receives these same codes from the property.
			return new List<ComboBoxDataSet>
				       {
					       new ComboBoxDataSet(_strCouplingOptimizationMode[0],0),//手动
					       new ComboBoxDataSet(_strCouplingOptimizationMode[1],1) //自动
				       };
		}

		private List<ComboBoxDataSet> InitScanMode()
		{
			// Normal scan is stored as 0 and odd/even scan as 1, in the order of _strScanMode.
			return new List<ComboBoxDataSet>
				       {
					       new ComboBoxDataSet(_strScanMode[0], 0), //正常
					       new ComboBoxDataSet(_strScanMode[1], 1) //奇偶扫
				       };
		}

		private List<ComboBoxDataSet> InitDataOutput()
		{
			// Falling edge is stored as 0 and rising edge as 1, matching the order of
			// _strDataOutput.
			return new List<ComboBoxDataSet>
				       {
						new ComboBoxDataSet(_strDataOutput[0],0),
					       new ComboBoxDataSet(_strDataOutput[1], 1)
				       };
		}

		private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
		{
			// The list is ordered by voltage, but the stored codes are not. Picking "0.2V" stores
			// 3, "0.3V" stores 1, "0.4V" stores 2 and "0.5V" stores 0, so the byte written is Data
			// and never the list index.
			return new List<ComboBoxDataSet>
				       {
					       new ComboBoxDataSet( "0.2V", 3),
					       new ComboBoxDataSet("0.3V", 1),
					       new ComboBoxDataSet("0.4V", 2),
					       new ComboBoxDataSet("0.5V", 0)
				       };
		}

		private List<ComboBoxDataSet> InitOpenCheckThresholdValue()
		{
			// Here the codes follow list order, so the index and Data agree. For example, "1.0V"
			// is at index 2 and stores 2.
			return new List<ComboBoxDataSet>
				       {
					       new ComboBoxDataSet("0.2V", 0),
					       new ComboBoxDataSet("0.6V", 1),
					       new ComboBoxDataSet("1.0V", 2),
					       new ComboBoxDataSet("1.6V", 3)
				       };
		}

		private List<ComboBoxDataSet> InitCurrentGear()
		{
			// Each label is one higher than its stored code. Choosing gear "3" stores 2, and a
			// stored 0 shows as "1".
			return new List<ComboBoxDataSet>
				       {
					       new ComboBoxDataSet("1", 0),
					       new ComboBoxDataSet("2", 1),
					       new ComboBoxDataSet("3", 2),
					       new ComboBoxDataSet("4", 3)
				       };
		}

		/// <summary>
		/// Delay0
		/// </summary>
		/// <returns></returns>
		private List<ComboBoxDataSet> InitDelay0()
		{
			// Sixteen entries whose text and Data both run from 0 to 15. A Delay value above 15
			// has no matching item.
			return new List<ComboBoxDataSet>
				       {
					       new ComboBoxDataSet("0", 0),
					       new ComboBoxDataSet("1", 1),
					       new ComboBoxDataSet("2", 2),
					       new ComboBoxDataSet("3", 3),
					       new ComboBoxDataSet("4", 4),
					       new ComboBoxDataSet("5", 5),
					       new ComboBoxDataSet("6", 6),
					       new ComboBoxDataSet("7", 7),
					       new ComboBoxDataSet("8", 8),
					       new ComboBoxDataSet("9", 9),
					       new ComboBoxDataSet("10", 10),
					       new ComboBoxDataSet("11", 11),
					       new ComboBoxDataSet("12", 12),
					       new ComboBoxDataSet("13", 13),
					       new ComboBoxDataSet("14", 14),
					       new ComboBoxDataSet("15", 15)
				       };
		}

		/// <summary>
		/// 从界面获取数据
		/// </summary>
		private void GetAdvanceFromUI()
		{
			// Returns without touching anything if the property or any channel is null, so a
			// partly built property keeps its previous values.
			if (this._extendProperty == null
				|| this._extendProperty.RedProperty == null
				|| this._extendProperty.GreenProperty == null
				|| this._extendProperty.BlueProperty == null)
			{
				return;
			}

			// Reads the raw bytes as each register editor currently shows them, including edits
			// that have not been saved yet.
			byte[] data1 = this.ChipExtReg1.GetRegValue();
			byte[] data2 = this.ChipExtReg2.GetRegValue();
			byte[] data3 = this.ChipExtReg3.GetRegValue();
			byte[] data4 = this.ChipExtReg4.GetRegValue();
			byte[] data5 = this.ChipExtReg5.GetRegValue();

			// Each group is copied into an 8-byte buffer, so a shorter editor value is padded with
			// zeros at the end. A value longer than 8 bytes would make Array.Copy throw
			// ArgumentException.
			byte[] temp1 = new byte[8];
			Array.Copy(data1, temp1, data1.Length);

			byte[] temp2 = new byte[8];
			Array.Copy(data2, temp2, data2.Length);

			byte[] temp3 = new byte[8];
			Array.Copy(data3, temp3, data3.Length);

			byte[] temp4 = new byte[8];
			Array.Copy(data4, temp4, data4.Length);

			byte[] temp5 = new byte[8];
			Array.Copy(data5, temp5, data5.Length);

			// When the expert panel is visible, byte 6 of the first group is forced to 1 before
			// parsing. On the path where EnabledControl switches to normal mode, panel_Expert has
			// already been hidden, so this byte is taken as the editor shows it.
			if (this.panel_Expert.Visible)
			{
				temp1[6] = 1;
			}

			// 应该同步在界面修改而未点保存的数据
			this._extendProperty.FromFirstGroupBytes(temp1);
			this._extendProperty.FromSecondGroupBytes(temp2);
			this._extendProperty.FromThirdGroupBytes(temp3);
			this._extendProperty.FromFourthGroupBytes(temp4);
			this._extendProperty.FromFifthGroupBytes(temp5);
		}

		/// <summary>
		/// 更新高级模式控制
		/// </summary>
		private void UpdateAdvancedUI()
		{
			// Same null guard as the readers. If a channel is missing, the register editors keep
			// their previous contents.
			if (this._extendProperty == null
				|| this._extendProperty.RedProperty == null
				|| this._extendProperty.GreenProperty == null
				|| this._extendProperty.BlueProperty == null)
			{
				return;
			}

			// Refreshes scan type, subfields and gray depth first, so _extendProperty carries the
			// current board settings before its group bytes are produced.
			this.ResetScanBdPropData();

			byte[] data1 = this._extendProperty.GetFirstGroupBytes();
			byte[] data2 = this._extendProperty.GetSecondGroupBytes();
			byte[] data3 = this._extendProperty.GetThirdGroupBytes();
			byte[] data4 = this._extendProperty.GetFourthGroupBytes();
			byte[] data5 = this._extendProperty.GetFifthGroupBytes();

			// Each editor shows the group with the same number. GetAdvanceFromUI uses the same
			// pairing to read the groups back.
			this.ChipExtReg1.UpdataRegValue(data1);
			this.ChipExtReg2.UpdataRegValue(data2);
			this.ChipExtReg3.UpdataRegValue(data3);
			this.ChipExtReg4.UpdataRegValue(data4);
			this.ChipExtReg5.UpdataRegValue(data5);
		}

		/// <summary>
		/// 从界面获取数据
		/// </summary>
		private void GetOrdinaryFromUI()
		{
			if (this._extendProperty == null
				|| this._extendProperty.RedProperty == null
				|| this._extendProperty.GreenProperty == null
				|| this._extendProperty.BlueProperty == null)
			{
				return;
			}

			// The lookup runs again on every call instead of being cached, so a change in the
			// group strategy takes effect on the next save.
			var ret = ChipCFD455CGroupManager.GetChipGroupStrategy((int)base.ChipType).Order<IChipGroupMember, string>(this,
						EnumBehaviourType.IsOpenUIControlConfigPart).FirstOrDefault();
			string chip = ret.Value;

			// The fields in this block are written for every chip except "C8455", matching the
			// controls SetVisible shows. For "C8455" they keep their earlier values, which are
			// still encoded in the register bytes.
			if (chip != "C8455")
			{
				// 低灰打散模式
				this._extendProperty.RedProperty.LowGrayScatterMode = (byte)numericUpDown_RLowGrayScatterMode.Value;
				this._extendProperty.GreenProperty.LowGrayScatterMode = (byte)numericUpDown_GLowGrayScatterMode.Value;
				this._extendProperty.BlueProperty.LowGrayScatterMode = (byte)numericUpDown_BLowGrayScatterMode.Value;

				// 打开速度
				this._extendProperty.RedProperty.OpenSpeed = Convert.ToByte
							((comboBox_ROpenSpeed.SelectedItem as ComboBoxDataSet).Data);
				// Each combo read casts SelectedItem to ComboBoxDataSet. With no selected item the
				// cast yields null and reading Data throws NullReferenceException, so every combo
				// must hold a selection before a save.
				this._extendProperty.GreenProperty.OpenSpeed = Convert.ToByte
							((comboBox_GOpenSpeed.SelectedItem as ComboBoxDataSet).Data);
				this._extendProperty.BlueProperty.OpenSpeed = Convert.ToByte
							((comboBox_BOpenSpeed.SelectedItem as ComboBoxDataSet).Data);

				// 数据输出
				this._extendProperty.RedProperty.DataOutputSetting = Convert.ToByte
							((comboBox_RDataOutput.SelectedItem as ComboBoxDataSet).Data);
				this._extendProperty.GreenProperty.DataOutputSetting = Convert.ToByte
							((comboBox_GDataOutput.SelectedItem as ComboBoxDataSet).Data);
				this._extendProperty.BlueProperty.DataOutputSetting = Convert.ToByte
							((comboBox_BDataOutput.SelectedItem as ComboBoxDataSet).Data);

				// Delay0
				this._extendProperty.RedProperty.Delay = Convert.ToByte
							((comboBox_RDelay.SelectedItem as ComboBoxDataSet).Data);
				this._extendProperty.GreenProperty.Delay = Convert.ToByte
							((comboBox_GDelay.SelectedItem as ComboBoxDataSet).Data);
				this._extendProperty.BlueProperty.Delay = Convert.ToByte
							((comboBox_BDelay.SelectedItem as ComboBoxDataSet).Data);
			}

			// 低灰均匀性提升
			this._extendProperty.RedProperty.LowGrayUniformityPromote = (byte)numericUpDown_RLowGrayUniformityPromote.Value;
			// Numeric values are cast straight to byte. The designer maxima of 1, 3, 7 or 31, with
			// the default minimum of 0, keep every value within byte range.
			this._extendProperty.GreenProperty.LowGrayUniformityPromote = (byte)numericUpDown_GLowGrayUniformityPromote.Value;
			this._extendProperty.BlueProperty.LowGrayUniformityPromote = (byte)numericUpDown_BLowGrayUniformityPromote.Value;

			// 列消隐强度调整
			this._extendProperty.RedProperty.ColumnBlankingStrengthAdjust = (byte)numericUpDown_RColumnBlankingStrengthAdjust.Value;
			this._extendProperty.GreenProperty.ColumnBlankingStrengthAdjust = (byte)numericUpDown_GColumnBlankingStrengthAdjust.Value;
			this._extendProperty.BlueProperty.ColumnBlankingStrengthAdjust = (byte)numericUpDown_BColumnBlankingStrengthAdjust.Value;

			// 列消隐增强模式
			this._extendProperty.RedProperty.ColumnBlankingEnhanceMode = this.checkBox_RColumnBlankingEnhanceMode.Checked;
			this._extendProperty.GreenProperty.ColumnBlankingEnhanceMode = this.checkBox_GColumnBlankingEnhanceMode.Checked;
			this._extendProperty.BlueProperty.ColumnBlankingEnhanceMode = this.checkBox_BColumnBlankingEnhanceMode.Checked;

			// 耦合强度调整
			this._extendProperty.RedProperty.CouplingStrengthAdjust = (byte)numericUpDown_RCouplingStrengthAdjust.Value;
			this._extendProperty.GreenProperty.CouplingStrengthAdjust = (byte)numericUpDown_GCouplingStrengthAdjust.Value;
			this._extendProperty.BlueProperty.CouplingStrengthAdjust = (byte)numericUpDown_BCouplingStrengthAdjust.Value;

			// 开路检测节点调整
			this._extendProperty.RedProperty.OpenCheckPointAdjust = (byte)numericUpDown_ROpenCheckPointAdjust.Value;
			this._extendProperty.GreenProperty.OpenCheckPointAdjust = (byte)numericUpDown_GOpenCheckPointAdjust.Value;
			this._extendProperty.BlueProperty.OpenCheckPointAdjust = (byte)numericUpDown_BOpenCheckPointAdjust.Value;

			// 耦合优化
			this._extendProperty.RedProperty.CouplingOptimization = this.checkBox_RCouplingOptimization.Checked;
			this._extendProperty.GreenProperty.CouplingOptimization = this.checkBox_GCouplingOptimization.Checked;
			this._extendProperty.BlueProperty.CouplingOptimization = this.checkBox_BCouplingOptimization.Checked;

			// 耦合优化模式
			this._extendProperty.RedProperty.CouplingOptimizationMode = Convert.ToByte
						((comboBox_RCouplingOptimizationMode.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.GreenProperty.CouplingOptimizationMode = Convert.ToByte
						((comboBox_GCouplingOptimizationMode.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.BlueProperty.CouplingOptimizationMode = Convert.ToByte
						((comboBox_BCouplingOptimizationMode.SelectedItem as ComboBoxDataSet).Data);

			// 耦合范围调整
			this._extendProperty.RedProperty.CouplingRangeAdjust = (byte)numericUpDown_RCouplingRangeAdjust.Value;
			this._extendProperty.GreenProperty.CouplingRangeAdjust = (byte)numericUpDown_GCouplingRangeAdjust.Value;
			this._extendProperty.BlueProperty.CouplingRangeAdjust = (byte)numericUpDown_BCouplingRangeAdjust.Value;

			// 预驱动使能
			this._extendProperty.RedProperty.PreDriverEnable = this.checkBox_RPreDriverEnable.Checked;
			this._extendProperty.GreenProperty.PreDriverEnable = this.checkBox_GPreDriverEnable.Checked;
			this._extendProperty.BlueProperty.PreDriverEnable = this.checkBox_BPreDriverEnable.Checked;

			// 开路保护使能
			this._extendProperty.RedProperty.OpenProtectEnable = this.checkBox_ROpenProtectEnable.Checked;
			this._extendProperty.GreenProperty.OpenProtectEnable = this.checkBox_GOpenProtectEnable.Checked;
			this._extendProperty.BlueProperty.OpenProtectEnable = this.checkBox_BOpenProtectEnable.Checked;

			// 扫描模式
			this._extendProperty.RedProperty.ScanMode = Convert.ToByte
						((comboBox_RScanMode.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.GreenProperty.ScanMode = Convert.ToByte
						((comboBox_GScanMode.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.BlueProperty.ScanMode = Convert.ToByte
						((comboBox_BScanMode.SelectedItem as ComboBoxDataSet).Data);

			// 电流档位
			this._extendProperty.RedProperty.CurrentGear = Convert.ToByte
						((comboBox_RCurrentGear.SelectedItem as ComboBoxDataSet).Data);
			// Stores the gear code from Data, so a displayed "4" becomes 3.
			this._extendProperty.GreenProperty.CurrentGear = Convert.ToByte
						((comboBox_GCurrentGear.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.BlueProperty.CurrentGear = Convert.ToByte
						((comboBox_BCurrentGear.SelectedItem as ComboBoxDataSet).Data);

			// 低灰补偿强度
			this._extendProperty.RedProperty.LowGrayCompensationStrength = (byte)numericUpDown_RLowGrayCompensationStrength.Value;
			this._extendProperty.GreenProperty.LowGrayCompensationStrength = (byte)numericUpDown_GLowGrayCompensationStrength.Value;
			this._extendProperty.BlueProperty.LowGrayCompensationStrength = (byte)numericUpDown_BLowGrayCompensationStrength.Value;

			// 开路动态检测
			this._extendProperty.RedProperty.OpenDynamicCheck = this.checkBox_ROpenDynamicCheck.Checked;
			this._extendProperty.GreenProperty.OpenDynamicCheck = this.checkBox_GOpenDynamicCheck.Checked;
			this._extendProperty.BlueProperty.OpenDynamicCheck = this.checkBox_BOpenDynamicCheck.Checked;

			// 唤醒设置
			this._extendProperty.RedProperty.WakeUpSetting = (byte)this.numericUpDown_RWakeUpSetting.Value;
			this._extendProperty.GreenProperty.WakeUpSetting = (byte)this.numericUpDown_GWakeUpSetting.Value;
			this._extendProperty.BlueProperty.WakeUpSetting = (byte)this.numericUpDown_BWakeUpSetting.Value;

			// 恒流拐点设置
			this._extendProperty.RedProperty.ConstantCurrentInflectionPointSetting = Convert.ToByte
						((comboBox_RConstantCurrentInflectionPoint.SelectedItem as ComboBoxDataSet).Data);
			// Stores the code, not the position in the list, so selecting "0.5V" writes 0.
			this._extendProperty.GreenProperty.ConstantCurrentInflectionPointSetting = Convert.ToByte
						((comboBox_GConstantCurrentInflectionPoint.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.BlueProperty.ConstantCurrentInflectionPointSetting = Convert.ToByte
						((comboBox_BConstantCurrentInflectionPoint.SelectedItem as ComboBoxDataSet).Data);

			// 动态节能
			this._extendProperty.RedProperty.DynamicEnergyConservation = this.checkBox_RDynamicEnergyConservation.Checked;
			this._extendProperty.GreenProperty.DynamicEnergyConservation = this.checkBox_GDynamicEnergyConservation.Checked;
			this._extendProperty.BlueProperty.DynamicEnergyConservation = this.checkBox_BDynamicEnergyConservation.Checked;

			// 列消隐时长
			this._extendProperty.RedProperty.ColumnBlankingDuration = (byte)this.numericUpDown_RColumnBlankingDuration.Value;
			this._extendProperty.GreenProperty.ColumnBlankingDuration = (byte)this.numericUpDown_GColumnBlankingDuration.Value;
			this._extendProperty.BlueProperty.ColumnBlankingDuration = (byte)this.numericUpDown_BColumnBlankingDuration.Value;

			// 预驱动模式
			this._extendProperty.RedProperty.PreDriverMode = (byte)this.numericUpDown_RPreDriverMode.Value;
			this._extendProperty.GreenProperty.PreDriverMode = (byte)this.numericUpDown_GPreDriverMode.Value;
			this._extendProperty.BlueProperty.PreDriverMode = (byte)this.numericUpDown_BPreDriverMode.Value;

			// 预驱动时长设置
			this._extendProperty.RedProperty.PreDriverDurationSetting = (byte)this.numericUpDown_RPreDriverDuration.Value;
			this._extendProperty.GreenProperty.PreDriverDurationSetting = (byte)this.numericUpDown_GPreDriverDuration.Value;
			this._extendProperty.BlueProperty.PreDriverDurationSetting = (byte)this.numericUpDown_BPreDriverDuration.Value;

			// 开路检测阈值
			this._extendProperty.RedProperty.OpenCheckThresholdValue = Convert.ToByte
						((comboBox_ROpenCheckThresholdValue.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.GreenProperty.OpenCheckThresholdValue = Convert.ToByte
						((comboBox_GOpenCheckThresholdValue.SelectedItem as ComboBoxDataSet).Data);
			this._extendProperty.BlueProperty.OpenCheckThresholdValue = Convert.ToByte
						((comboBox_BOpenCheckThresholdValue.SelectedItem as ComboBoxDataSet).Data);

			// 电流增益调整
			int redGain = 6;
			int greenGain = 1;
			int blueGain = 1;
			// Gains are read from the gain control only on this path, and GetAdvanceFromUI does
			// not consult it. The out arguments replace the initial 6, 1 and 1.
			this.uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
			this._extendProperty.RedGain = redGain;
			this._extendProperty.GreenGain = greenGain;
			this._extendProperty.BlueGain = blueGain;
		}

		/// <summary>
		/// 更新界面
		/// </summary>
		private void UpdateOrdinaryUI()
		{
			if (this._extendProperty == null
				|| this._extendProperty.RedProperty == null
				|| this._extendProperty.GreenProperty == null
				|| this._extendProperty.BlueProperty == null)
			{
				return;
			}

			var ret = ChipCFD455CGroupManager.GetChipGroupStrategy((int)base.ChipType).Order<IChipGroupMember, string>(this,
				EnumBehaviourType.IsOpenUIControlConfigPart).FirstOrDefault();
			string chip = ret.Value;

			// For "C8455" these four rows keep whatever the controls already held, since
			// SetVisible hides them.
			if (chip != "C8455")
			{
				// 低灰打散模式
				SetNumericUpDownControlValue(numericUpDown_RLowGrayScatterMode, this._extendProperty.RedProperty.LowGrayScatterMode);
				SetNumericUpDownControlValue(numericUpDown_GLowGrayScatterMode, this._extendProperty.GreenProperty.LowGrayScatterMode);
				SetNumericUpDownControlValue(numericUpDown_BLowGrayScatterMode, this._extendProperty.BlueProperty.LowGrayScatterMode);

				// 打开速度
				SetComBoxValue(comboBox_ROpenSpeed, this._extendProperty.RedProperty.OpenSpeed);
				SetComBoxValue(comboBox_GOpenSpeed, this._extendProperty.GreenProperty.OpenSpeed);
				SetComBoxValue(comboBox_BOpenSpeed, this._extendProperty.BlueProperty.OpenSpeed);

				// 数据输出
				SetComBoxValue(comboBox_RDataOutput, this._extendProperty.RedProperty.DataOutputSetting);
				SetComBoxValue(comboBox_GDataOutput, this._extendProperty.GreenProperty.DataOutputSetting);
				SetComBoxValue(comboBox_BDataOutput, this._extendProperty.BlueProperty.DataOutputSetting);

				// Delay0
				SetComBoxValue(comboBox_RDelay, this._extendProperty.RedProperty.Delay);
				SetComBoxValue(comboBox_GDelay, this._extendProperty.GreenProperty.Delay);
				SetComBoxValue(comboBox_BDelay, this._extendProperty.BlueProperty.Delay);
			}

			// 低灰均匀性提升
			SetNumericUpDownControlValue(numericUpDown_RLowGrayUniformityPromote, this._extendProperty.RedProperty.LowGrayUniformityPromote);
			// The values passed to SetComBoxValue are the stored codes, the same codes
			// GetOrdinaryFromUI reads from Data.
			SetNumericUpDownControlValue(numericUpDown_GLowGrayUniformityPromote, this._extendProperty.GreenProperty.LowGrayUniformityPromote);
			SetNumericUpDownControlValue(numericUpDown_BLowGrayUniformityPromote, this._extendProperty.BlueProperty.LowGrayUniformityPromote);

			// 列消隐强度调整
			SetNumericUpDownControlValue(numericUpDown_RColumnBlankingStrengthAdjust, this._extendProperty.RedProperty.ColumnBlankingStrengthAdjust);
			SetNumericUpDownControlValue(numericUpDown_GColumnBlankingStrengthAdjust, this._extendProperty.GreenProperty.ColumnBlankingStrengthAdjust);
			SetNumericUpDownControlValue(numericUpDown_BColumnBlankingStrengthAdjust, this._extendProperty.BlueProperty.ColumnBlankingStrengthAdjust);

			// 列消隐增强模式
			this.checkBox_RColumnBlankingEnhanceMode.Checked = this._extendProperty.RedProperty.ColumnBlankingEnhanceMode;
			this.checkBox_GColumnBlankingEnhanceMode.Checked = this._extendProperty.GreenProperty.ColumnBlankingEnhanceMode;
			this.checkBox_BColumnBlankingEnhanceMode.Checked = this._extendProperty.BlueProperty.ColumnBlankingEnhanceMode;

			// 耦合强度调整
			SetNumericUpDownControlValue(numericUpDown_RCouplingStrengthAdjust, this._extendProperty.RedProperty.CouplingStrengthAdjust);
			SetNumericUpDownControlValue(numericUpDown_GCouplingStrengthAdjust, this._extendProperty.GreenProperty.CouplingStrengthAdjust);
			SetNumericUpDownControlValue(numericUpDown_BCouplingStrengthAdjust, this._extendProperty.BlueProperty.CouplingStrengthAdjust);

			// 开路检测节点调整
			SetNumericUpDownControlValue(numericUpDown_ROpenCheckPointAdjust, this._extendProperty.RedProperty.OpenCheckPointAdjust);
			SetNumericUpDownControlValue(numericUpDown_GOpenCheckPointAdjust, this._extendProperty.GreenProperty.OpenCheckPointAdjust);
			SetNumericUpDownControlValue(numericUpDown_BOpenCheckPointAdjust, this._extendProperty.BlueProperty.OpenCheckPointAdjust);

			// 耦合优化
			this.checkBox_RCouplingOptimization.Checked = this._extendProperty.RedProperty.CouplingOptimization;
			this.checkBox_GCouplingOptimization.Checked = this._extendProperty.GreenProperty.CouplingOptimization;
			this.checkBox_BCouplingOptimization.Checked = this._extendProperty.BlueProperty.CouplingOptimization;

			// 耦合优化模式
			SetComBoxValue(comboBox_RCouplingOptimizationMode, this._extendProperty.RedProperty.CouplingOptimizationMode);
			SetComBoxValue(comboBox_GCouplingOptimizationMode, this._extendProperty.GreenProperty.CouplingOptimizationMode);
			SetComBoxValue(comboBox_BCouplingOptimizationMode, this._extendProperty.BlueProperty.CouplingOptimizationMode);

			// 耦合范围调整
			SetNumericUpDownControlValue(numericUpDown_RCouplingRangeAdjust, this._extendProperty.RedProperty.CouplingRangeAdjust);
			SetNumericUpDownControlValue(numericUpDown_GCouplingRangeAdjust, this._extendProperty.GreenProperty.CouplingRangeAdjust);
			SetNumericUpDownControlValue(numericUpDown_BCouplingRangeAdjust, this._extendProperty.BlueProperty.CouplingRangeAdjust);

			// 预驱动使能
			this.checkBox_RPreDriverEnable.Checked = this._extendProperty.RedProperty.PreDriverEnable;
			this.checkBox_GPreDriverEnable.Checked = this._extendProperty.GreenProperty.PreDriverEnable;
			this.checkBox_BPreDriverEnable.Checked = this._extendProperty.BlueProperty.PreDriverEnable;

			// 开路保护使能
			this.checkBox_ROpenProtectEnable.Checked = this._extendProperty.RedProperty.OpenProtectEnable;
			this.checkBox_GOpenProtectEnable.Checked = this._extendProperty.GreenProperty.OpenProtectEnable;
			this.checkBox_BOpenProtectEnable.Checked = this._extendProperty.BlueProperty.OpenProtectEnable;

			// 扫描模式
			SetComBoxValue(comboBox_RScanMode, this._extendProperty.RedProperty.ScanMode);
			SetComBoxValue(comboBox_GScanMode, this._extendProperty.GreenProperty.ScanMode);
			SetComBoxValue(comboBox_BScanMode, this._extendProperty.BlueProperty.ScanMode);

			// 电流档位
			SetComBoxValue(comboBox_RCurrentGear, this._extendProperty.RedProperty.CurrentGear);
			SetComBoxValue(comboBox_GCurrentGear, this._extendProperty.GreenProperty.CurrentGear);
			SetComBoxValue(comboBox_BCurrentGear, this._extendProperty.BlueProperty.CurrentGear);

			// 低灰补偿强度
			SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationStrength, this._extendProperty.RedProperty.LowGrayCompensationStrength);
			SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationStrength, this._extendProperty.GreenProperty.LowGrayCompensationStrength);
			SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationStrength, this._extendProperty.BlueProperty.LowGrayCompensationStrength);

			// 开路动态检测
			this.checkBox_ROpenDynamicCheck.Checked = this._extendProperty.RedProperty.OpenDynamicCheck;
			this.checkBox_GOpenDynamicCheck.Checked = this._extendProperty.GreenProperty.OpenDynamicCheck;
			this.checkBox_BOpenDynamicCheck.Checked = this._extendProperty.BlueProperty.OpenDynamicCheck;

			// 唤醒设置
			SetNumericUpDownControlValue(numericUpDown_RWakeUpSetting, this._extendProperty.RedProperty.WakeUpSetting);
			SetNumericUpDownControlValue(numericUpDown_GWakeUpSetting, this._extendProperty.GreenProperty.WakeUpSetting);
			SetNumericUpDownControlValue(numericUpDown_BWakeUpSetting, this._extendProperty.BlueProperty.WakeUpSetting);

			// 恒流拐点设置
			SetComBoxValue(comboBox_RConstantCurrentInflectionPoint, this._extendProperty.RedProperty.ConstantCurrentInflectionPointSetting);
			SetComBoxValue(comboBox_GConstantCurrentInflectionPoint, this._extendProperty.GreenProperty.ConstantCurrentInflectionPointSetting);
			SetComBoxValue(comboBox_BConstantCurrentInflectionPoint, this._extendProperty.BlueProperty.ConstantCurrentInflectionPointSetting);

			// 动态节能
			this.checkBox_RDynamicEnergyConservation.Checked = this._extendProperty.RedProperty.DynamicEnergyConservation;
			this.checkBox_GDynamicEnergyConservation.Checked = this._extendProperty.GreenProperty.DynamicEnergyConservation;
			this.checkBox_BDynamicEnergyConservation.Checked = this._extendProperty.BlueProperty.DynamicEnergyConservation;

			// 列消隐时长
			SetNumericUpDownControlValue(numericUpDown_RColumnBlankingDuration, this._extendProperty.RedProperty.ColumnBlankingDuration);
			SetNumericUpDownControlValue(numericUpDown_GColumnBlankingDuration, this._extendProperty.GreenProperty.ColumnBlankingDuration);
			SetNumericUpDownControlValue(numericUpDown_BColumnBlankingDuration, this._extendProperty.BlueProperty.ColumnBlankingDuration);

			// 预驱动模式
			SetNumericUpDownControlValue(numericUpDown_RPreDriverMode, this._extendProperty.RedProperty.PreDriverMode);
			SetNumericUpDownControlValue(numericUpDown_GPreDriverMode, this._extendProperty.GreenProperty.PreDriverMode);
			SetNumericUpDownControlValue(numericUpDown_BPreDriverMode, this._extendProperty.BlueProperty.PreDriverMode);

			// 预驱动时长设置
			SetNumericUpDownControlValue(numericUpDown_RPreDriverDuration, this._extendProperty.RedProperty.PreDriverDurationSetting);
			SetNumericUpDownControlValue(numericUpDown_GPreDriverDuration, this._extendProperty.GreenProperty.PreDriverDurationSetting);
			SetNumericUpDownControlValue(numericUpDown_BPreDriverDuration, this._extendProperty.BlueProperty.PreDriverDurationSetting);

			// 开路检测阈值
			SetComBoxValue(comboBox_ROpenCheckThresholdValue, this._extendProperty.RedProperty.OpenCheckThresholdValue);
			SetComBoxValue(comboBox_GOpenCheckThresholdValue, this._extendProperty.GreenProperty.OpenCheckThresholdValue);
			SetComBoxValue(comboBox_BOpenCheckThresholdValue, this._extendProperty.BlueProperty.OpenCheckThresholdValue);

			// 电流增益调整
			this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
		}

		/// <summary>
		/// 初始化电流增益调整
		/// </summary>
		private void InitCurrentGain()
		{
			// GainStepInfo is assigned before the gains, so the gain control applies them with
			// this chip's step information.
			this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
			this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
		}

		/// <summary>
		/// 初始化扩展界面
		/// </summary>
		/// <param name="enable">true为高级模式，false为普通模式</param>
		private void EnabledControl(bool enable)
		{
			// Returns before touching the panels when either property is null, leaving the button
			// text and panel visibility as they were.
			if (this.m_ScanBdProp == null || this._extendProperty == null)
			{
				return;
			}

			// Stays set while the button text changes below, so crystalButton_Advance_TextChanged
			// skips its own relabelling during this call.
			this._isInitUI = true;
			string text;
			// In advanced mode the button offers the way back, so it is labelled with the
			// ordinary-mode text.
			if (enable)
			{
				if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out text))
				{
					text = "普通模式";
				}
				this.crystalButton_Advances.Text = text;
				panel_Normal.Visible = false;
				panel_Expert.Visible = true;

				// Only a user toggle moves data across. The normal-panel values are collected
				// first and then rendered into the five register editors, so unsaved edits carry
				// over to the expert view.
				if (this._isClick)
				{
					this.GetOrdinaryFromUI();
					this.UpdateAdvancedUI();
					this._isClick = false;
				}
			}
			else
			{
				if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out text))
				{
					text = "高级模式";
				}
				this.panel_Expert.Visible = false;
				this.panel_Normal.Visible = true;
				this.crystalButton_Advances.Text = text;
				if (this._isClick)
				{
					// Parses the register editors into _extendProperty before UpdateOrdinaryUI
					// shows them. panel_Expert is already hidden at this point, so the byte-6 rule
					// in GetAdvanceFromUI does not apply.
					this.GetAdvanceFromUI();
					this._isClick = false;
				}

				// Unlike the advanced branch, the normal panel is refreshed on every call,
				// including the first call from Load.
				this.UpdateOrdinaryUI();
			}
			// Sets the flag again, so a direct call from Load leaves it matching the visible
			// panel.
			this._extendProperty.IsAdvancedMode = enable;
			this._isInitUI = false;
		}
		#endregion 其他

		#region 按钮操作

		/// <summary>
		/// Sets _isClick before the mode flips, so EnabledControl copies data from the panel being
		/// left into the panel being shown. EnabledControl clears the flag again.
		/// </summary>
		private void crystalButton_Advance_Click(object sender, EventArgs e)
		{
			this._isClick = true;
			this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;
			EnabledControl(this._extendProperty.IsAdvancedMode);
		}

		private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
		{
			// Skipped while EnabledControl runs. At any other time, every text change, including
			// one from a language update, relabels the button according to which panel is visible.
			if (!this._isInitUI)
			{
				string text = "高级模式";
				if (this.panel_Expert.Visible)
				{
					// These keys differ from the "OrdinaryMode" and "AdvancedMode" keys used in
					// EnabledControl, so the two paths can show different translations for the
					// same state.
					if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out text))
					{
						text = "普通模式";
					}
				}
				else
				{
					if (!CustomTransform.GetLanguageString("SeniorMode", this.LanguageTable, out text))
					{
						text = "高级模式";
					}
				}
				this.crystalButton_Advances.Text = text;
			}
		}

		private void crystalButton_Send_Click(object sender, EventArgs e)
		{
			// Saves first, so the group bytes below reflect what is on screen in the current mode.
			this.SaveDataParam();

			// Address i, byte group i and tag i belong together. The loop bound of 5 must stay
			// equal to the length of all three collections.
			UInt32[] regAddr = { 0x0200008D, 0x020000EA, 0x02000071, 0x020000F5, 0x02000158 };
			// Each tag comes back on its completion request, and CompleteRequestDealing uses it to
			// tell the fifth group apart from the others.
			string[] subID = { "SendFirstGroupBytes", "SendSecondGroupBytes",
			                   "SendThirdGroupBytes", "SendFourthGroupBytes", "SendFifthGroupBytes"
			                 };
			List<byte[]> list = new List<byte[]>();
			list.Add(_extendProperty.GetFirstGroupBytes());
			list.Add(_extendProperty.GetSecondGroupBytes());
			list.Add(_extendProperty.GetThirdGroupBytes());
			list.Add(_extendProperty.GetFourthGroupBytes());
			list.Add(_extendProperty.GetFifthGroupBytes());

			for (int i = 0; i < 5; i++)
			{
				// Groups are issued in order from one to five, each with its own tag.
				this.SendRegDataToHW(regAddr[i], list[i], subID[i]);
			}
		}

		protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
		{
			// Completions can arrive on a non-UI thread. The else branch re-invokes this same
			// method through Invoke, so the message boxes always open on the UI thread.
			if (!this.InvokeRequired)
			{
				string strText = string.Empty;

				// A request counts as successful only when the acknowledgement code is 0 and both
				// the communication result and the packing result are Ok.
				bool canSend = (e.Request.AckCode == 0)
					&& (e.Request.CommResult == Nova.IO.Port.CommResults.Ok)
					&& (e.Request.PackResult == Nova.Message.Common.PackageResults.ok);

				if (canSend)
				{
					// Success is reported once, for the fifth group only, while every failed
					// request shows its own message. One send can therefore produce up to five
					// failure boxes. Soft-reset writes carry an empty tag, so they succeed
					// silently but still report a failure.
					if (e.Request.Tag == "SendFifthGroupBytes")
					{
						if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strText))
						{
							strText = "发送成功！";
						}
						CustomMessageBox.ShowCustomMessageBox(
							this.ParentForm,
							strText, "",
							MessageBoxButtons.OK,
							Nova.Windows.Forms.MessageBoxIconType.Info);
					}
				}
				else
				{
					if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strText))
					{
						strText = "发送失败！";
					}
					CustomMessageBox.ShowCustomMessageBox(
						this.ParentForm,
						strText, "",
						MessageBoxButtons.OK,
						Nova.Windows.Forms.MessageBoxIconType.ExclamationErrot);
				}
			}
			else
			{
				// Invoke blocks the calling thread until the UI thread has run the handler.
				CompletePackageRequestEventHandler d = this.CompleteRequestDealing;
				this.Invoke(d, new object[] { sender, e });
			}
		}

		/// <summary>
		/// 恢复寄存器默认值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_setDefaultValue_Click(object sender, EventArgs e)
		{
			// Cancelling the dialog leaves everything unchanged.
			string text = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值");
			if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "",
					MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Question) == DialogResult.OK)
			{
				// Resets only the working property. Nothing reaches the hardware until Send is
				// pressed.
				this._extendProperty.SetChipRegisterDefaultValue();

				this.ResetScanBdPropData();
				this.m_ScanBdProp.ChipPropey = this._extendProperty;

				// 这句代码对于CFD455C/CFD455CA/CFD440C都很关键

				// CFD455C/CFD455CA/CFD440C发送高级模式数据， 在高级模式里编辑了时序配置参数， 然后切到普通模式下， 按回车键触发“刷新”动作， 再回到高级模式， 发的数据又原来一致。 原来的时序配置参数编辑框里显示的还是时序配置参数编辑之前的数据， 只有普通模式下编辑了相关参数， 才解决。
				this._extendProperty.CopyTo(
					this.ScanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty);

				// Only the visible panel is refreshed. The hidden panel keeps its old values until
				// the next mode switch re-renders it from the data carried across.
				if (this.panel_Expert.Visible)
				{
					this._extendProperty.IsAdvancedMode = true;
					// 更新高级模式控制
					this.UpdateAdvancedUI();
				}
				else
				{
					// 更新普通模式控制
					this._extendProperty.IsAdvancedMode = false;
					this.UpdateOrdinaryUI();
				}
			}
		}

		#endregion 操作

		private void checkBox_SoftReset_CheckedChanged(object sender, EventArgs e)
		{
			// The flag is stored first and the write is sent at once, without waiting for Send.
			// This also runs when Load assigns Checked.
			this._extendProperty.SoftReset = checkBox_OpenTestToZero.Checked;
			SendSoftReset();
		}

		/// <summary>
		/// 发送软重启
		/// </summary>
		public void SendSoftReset()
		{
			// Callers outside this control can resend the current checkbox state through this
			// method. The empty tag means a successful reply shows no message in
			// CompleteRequestDealing.
			if (this.checkBox_OpenTestToZero.Checked)
			{
				this.SendRegDataToHW(0x02000168, new byte[] { 0x55 }, "");
			}
			else
			{
				this.SendRegDataToHW(0x02000168, new byte[] { 0x00 }, "");
			}
		}

		#region 控件值更变操作

		private void numericUpDown_RLowGrayUniformityPromote_ValueChanged(object sender, EventArgs e)
		{
		}

		private void numericUpDown_GLowGrayUniformityPromote_ValueChanged(object sender, EventArgs e)
		{
		}

		private void numericUpDown_BLowGrayUniformityPromote_ValueChanged(object sender, EventArgs e)
		{
		}
		#endregion

		#region 组件设计器生成的代码

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container's components only on an explicit Dispose, then lets
			// the base class release the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
			this.panel_Expert = new System.Windows.Forms.Panel();
			this.ChipExtReg5 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
			this.ChipExtReg4 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
			this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
			this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
			this.ChipExtReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
			this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
			this.crystalButton_Advances = new Nova.Control.CrystalButton();
			this.crystalButton_Send = new Nova.Control.CrystalButton();
			this.panel_Normal = new System.Windows.Forms.Panel();
			this.label_RedProp = new System.Windows.Forms.Label();
			this.label_GreenProp = new System.Windows.Forms.Label();
			this.label_BlueProp = new System.Windows.Forms.Label();
			this.comboBox_BDataOutput = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_BOpenCheckThresholdValue = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_BDelay = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_BConstantCurrentInflectionPoint = new Nova.Control.ComboBoxWithTooltip();
			this.label_PerDriverEnable = new System.Windows.Forms.Label();
			this.label_OpenProtectEnable = new System.Windows.Forms.Label();
			this.numericUpDown_RLowGrayCompensationStrength = new System.Windows.Forms.NumericUpDown();
			this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
			this.numericUpDown_GWakeUpSetting = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GLowGrayCompensationStrength = new System.Windows.Forms.NumericUpDown();
			this.label_Delay = new System.Windows.Forms.Label();
			this.numericUpDown_BLowGrayCompensationStrength = new System.Windows.Forms.NumericUpDown();
			this.label_WakeUpSet = new System.Windows.Forms.Label();
			this.label_LowGrayCompensationStrengthRange = new System.Windows.Forms.Label();
			this.comboBox_RScanMode = new Nova.Control.ComboBoxWithTooltip();
			this.numericUpDown_RWakeUpSetting = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BWakeUpSetting = new System.Windows.Forms.NumericUpDown();
			this.label_WakeUpSettingRange = new System.Windows.Forms.Label();
			this.label_LineEliminationLength = new System.Windows.Forms.Label();
			this.label_LowAshplay = new System.Windows.Forms.Label();
			this.label_OpenDynamicTestEnable = new System.Windows.Forms.Label();
			this.comboBox_BScanMode = new Nova.Control.ComboBoxWithTooltip();
			this.checkBox_ROpenProtectEnable = new System.Windows.Forms.CheckBox();
			this.checkBox_ROpenDynamicCheck = new System.Windows.Forms.CheckBox();
			this.checkBox_GOpenProtectEnable = new System.Windows.Forms.CheckBox();
			this.comboBox_GScanMode = new Nova.Control.ComboBoxWithTooltip();
			this.checkBox_GOpenDynamicCheck = new System.Windows.Forms.CheckBox();
			this.label_CouplingRangeAdjust = new System.Windows.Forms.Label();
			this.checkBox_BOpenProtectEnable = new System.Windows.Forms.CheckBox();
			this.label_ScanMode = new System.Windows.Forms.Label();
			this.checkBox_BOpenDynamicCheck = new System.Windows.Forms.CheckBox();
			this.comboBox_RDataOutput = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_ROpenCheckThresholdValue = new Nova.Control.ComboBoxWithTooltip();
			this.numericUpDown_RCouplingRangeAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RCouplingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
			this.label_CouplingStrengthAdjust = new System.Windows.Forms.Label();
			this.label_OpentestThresholdValue = new System.Windows.Forms.Label();
			this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
			this.comboBox_GDataOutput = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GOpenCheckThresholdValue = new Nova.Control.ComboBoxWithTooltip();
			this.numericUpDown_GCouplingRangeAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GCouplingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BCouplingRangeAdjust = new System.Windows.Forms.NumericUpDown();
			this.label_CouplingOptimization = new System.Windows.Forms.Label();
			this.numericUpDown_BCouplingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
			this.comboBox_RCouplingOptimizationMode = new Nova.Control.ComboBoxWithTooltip();
			this.label_CouplingRangeAdjustRange = new System.Windows.Forms.Label();
			this.label_CouplingStrengthAdjustRange = new System.Windows.Forms.Label();
			this.comboBox_GCouplingOptimizationMode = new Nova.Control.ComboBoxWithTooltip();
			this.numericUpDown_RLowGrayScatterMode = new System.Windows.Forms.NumericUpDown();
			this.comboBox_BCouplingOptimizationMode = new Nova.Control.ComboBoxWithTooltip();
			this.checkBox_RCouplingOptimization = new System.Windows.Forms.CheckBox();
			this.checkBox_GCouplingOptimization = new System.Windows.Forms.CheckBox();
			this.checkBox_RPreDriverEnable = new System.Windows.Forms.CheckBox();
			this.checkBox_BCouplingOptimization = new System.Windows.Forms.CheckBox();
			this.numericUpDown_GLowGrayScatterMode = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BLowGrayScatterMode = new System.Windows.Forms.NumericUpDown();
			this.label_PreDriverMode = new System.Windows.Forms.Label();
			this.label_LowGrayScatterModeRange = new System.Windows.Forms.Label();
			this.checkBox_RColumnBlankingEnhanceMode = new System.Windows.Forms.CheckBox();
			this.checkBox_BPreDriverEnable = new System.Windows.Forms.CheckBox();
			this.comboBox_BCurrentGear = new Nova.Control.ComboBoxWithTooltip();
			this.checkBox_GPreDriverEnable = new System.Windows.Forms.CheckBox();
			this.label_LineBlankEnhanceModeEn = new System.Windows.Forms.Label();
			this.checkBox_GColumnBlankingEnhanceMode = new System.Windows.Forms.CheckBox();
			this.comboBox_BOpenSpeed = new Nova.Control.ComboBoxWithTooltip();
			this.checkBox_BColumnBlankingEnhanceMode = new System.Windows.Forms.CheckBox();
			this.comboBox_GDelay = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GConstantCurrentInflectionPoint = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_RDelay = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_RConstantCurrentInflectionPoint = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GCurrentGear = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_RCurrentGear = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GOpenSpeed = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_ROpenSpeed = new Nova.Control.ComboBoxWithTooltip();
			this.checkBox_OpenTestToZero = new System.Windows.Forms.CheckBox();
			this.label_PreDriverModeRange = new System.Windows.Forms.Label();
			this.label_ColumnBlankingDurationRange = new System.Windows.Forms.Label();
			this.label_OpenCheckPointAdjustRange = new System.Windows.Forms.Label();
			this.label_PreDriverDurationRange = new System.Windows.Forms.Label();
			this.label_ColumnBlankingStrengthAdjustRange = new System.Windows.Forms.Label();
			this.numericUpDown_BOpenCheckPointAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BPreDriverMode = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BPreDriverDuration = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BColumnBlankingDuration = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BColumnBlankingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GOpenCheckPointAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GPreDriverMode = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_ROpenCheckPointAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GPreDriverDuration = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RPreDriverMode = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RPreDriverDuration = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GColumnBlankingDuration = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RColumnBlankingDuration = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GColumnBlankingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RColumnBlankingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
			this.label_LowGrayUniformityPromoteRange = new System.Windows.Forms.Label();
			this.label_DataExportSetting = new System.Windows.Forms.Label();
			this.label_PerDriverTimeSetting = new System.Windows.Forms.Label();
			this.checkBox_BDynamicEnergyConservation = new System.Windows.Forms.CheckBox();
			this.checkBox_GDynamicEnergyConservation = new System.Windows.Forms.CheckBox();
			this.label_SetConstantCurrent = new System.Windows.Forms.Label();
			this.checkBox_RDynamicEnergyConservation = new System.Windows.Forms.CheckBox();
			this.label_DynamicEnergySaving = new System.Windows.Forms.Label();
			this.label_CurrentLowCompsention = new System.Windows.Forms.Label();
			this.label_OpenSpeed = new System.Windows.Forms.Label();
			this.label_OpenTestPointAdjust = new System.Windows.Forms.Label();
			this.label_LineBlankStrength = new System.Windows.Forms.Label();
			this.numericUpDown_BLowGrayUniformityPromote = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GLowGrayUniformityPromote = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RLowGrayUniformityPromote = new System.Windows.Forms.NumericUpDown();
			this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
			this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
			this.panel_Expert.SuspendLayout();
			this.panel_Normal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWakeUpSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWakeUpSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWakeUpSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingRangeAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingStrengthAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingRangeAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingStrengthAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingRangeAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingStrengthAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayScatterMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayScatterMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayScatterMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenCheckPointAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPreDriverMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPreDriverDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnBlankingDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnBlankingStrengthAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenCheckPointAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPreDriverMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenCheckPointAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPreDriverDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPreDriverMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPreDriverDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnBlankingDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnBlankingDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnBlankingStrengthAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnBlankingStrengthAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayUniformityPromote)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayUniformityPromote)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayUniformityPromote)).BeginInit();
			this.SuspendLayout();
			// 
			// panel_Expert
			// 
			this.panel_Expert.Controls.Add(this.ChipExtReg5);
			this.panel_Expert.Controls.Add(this.ChipExtReg4);
			this.panel_Expert.Controls.Add(this.ChipExtReg1);
			this.panel_Expert.Controls.Add(this.ChipExtReg2);
			this.panel_Expert.Controls.Add(this.ChipExtReg3);
			this.panel_Expert.Location = new System.Drawing.Point(700, 8);
			this.panel_Expert.Name = "panel_Expert";
			this.panel_Expert.Size = new System.Drawing.Size(674, 528);
			this.panel_Expert.TabIndex = 209;
			// 
			// ChipExtReg5
			// 
			this.ChipExtReg5.Location = new System.Drawing.Point(24, 328);
			this.ChipExtReg5.Name = "ChipExtReg5";
			this.ChipExtReg5.RegName = "第五组寄存器";
			this.ChipExtReg5.Size = new System.Drawing.Size(290, 140);
			this.ChipExtReg5.TabIndex = 4;
			// 
			// ChipExtReg4
			// 
			this.ChipExtReg4.Location = new System.Drawing.Point(345, 172);
			this.ChipExtReg4.Name = "ChipExtReg4";
			this.ChipExtReg4.RegName = "第四组寄存器";
			this.ChipExtReg4.Size = new System.Drawing.Size(290, 140);
			this.ChipExtReg4.TabIndex = 3;
			// 
			// ChipExtReg1
			// 
			this.ChipExtReg1.Location = new System.Drawing.Point(24, 16);
			this.ChipExtReg1.Name = "ChipExtReg1";
			this.ChipExtReg1.RegName = "第一组寄存器";
			this.ChipExtReg1.Size = new System.Drawing.Size(290, 140);
			this.ChipExtReg1.TabIndex = 0;
			// 
			// ChipExtReg2
			// 
			this.ChipExtReg2.Location = new System.Drawing.Point(345, 16);
			this.ChipExtReg2.Name = "ChipExtReg2";
			this.ChipExtReg2.RegName = "第二组寄存器";
			this.ChipExtReg2.Size = new System.Drawing.Size(290, 140);
			this.ChipExtReg2.TabIndex = 1;
			// 
			// ChipExtReg3
			// 
			this.ChipExtReg3.Location = new System.Drawing.Point(24, 172);
			this.ChipExtReg3.Name = "ChipExtReg3";
			this.ChipExtReg3.RegName = "第三组寄存器";
			this.ChipExtReg3.Size = new System.Drawing.Size(290, 140);
			this.ChipExtReg3.TabIndex = 2;
			// 
			// crystalButton_setDefineValue
			// 
			this.crystalButton_setDefineValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.crystalButton_setDefineValue.AutoEllipsis = true;
			this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
			this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_setDefineValue.IsButtonFoucs = false;
			this.crystalButton_setDefineValue.Location = new System.Drawing.Point(424, 554);
			this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
			this.crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
			this.crystalButton_setDefineValue.TabIndex = 212;
			this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
			this.crystalButton_setDefineValue.Transparency = 50;
			this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
			this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_setDefaultValue_Click);
			// 
			// crystalButton_Advances
			// 
			this.crystalButton_Advances.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.crystalButton_Advances.AutoEllipsis = true;
			this.crystalButton_Advances.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_Advances.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Advances.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Advances.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_Advances.ButtonCornorRadius = 5;
			this.crystalButton_Advances.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Advances.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Advances.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_Advances.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_Advances.IsButtonFoucs = false;
			this.crystalButton_Advances.Location = new System.Drawing.Point(3, 552);
			this.crystalButton_Advances.Name = "crystalButton_Advances";
			this.crystalButton_Advances.Size = new System.Drawing.Size(91, 28);
			this.crystalButton_Advances.TabIndex = 210;
			this.crystalButton_Advances.Text = "高级模式";
			this.crystalButton_Advances.Transparency = 50;
			this.crystalButton_Advances.UseVisualStyleBackColor = false;
			this.crystalButton_Advances.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
			this.crystalButton_Advances.Click += new System.EventHandler(this.crystalButton_Advance_Click);
			// 
			// crystalButton_Send
			// 
			this.crystalButton_Send.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.crystalButton_Send.AutoEllipsis = true;
			this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_Send.ButtonCornorRadius = 5;
			this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_Send.IsButtonFoucs = false;
			this.crystalButton_Send.Location = new System.Drawing.Point(579, 552);
			this.crystalButton_Send.Name = "crystalButton_Send";
			this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
			this.crystalButton_Send.TabIndex = 211;
			this.crystalButton_Send.Text = "发送";
			this.crystalButton_Send.Transparency = 50;
			this.crystalButton_Send.UseVisualStyleBackColor = false;
			this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
			// 
			// panel_Normal
			// 
			this.panel_Normal.AutoScroll = true;
			this.panel_Normal.Controls.Add(this.label_RedProp);
			this.panel_Normal.Controls.Add(this.label_GreenProp);
			this.panel_Normal.Controls.Add(this.label_BlueProp);
			this.panel_Normal.Controls.Add(this.comboBox_BDataOutput);
			this.panel_Normal.Controls.Add(this.comboBox_BOpenCheckThresholdValue);
			this.panel_Normal.Controls.Add(this.comboBox_BDelay);
			this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
			this.panel_Normal.Controls.Add(this.label_PerDriverEnable);
			this.panel_Normal.Controls.Add(this.label_OpenProtectEnable);
			this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationStrength);
			this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
			this.panel_Normal.Controls.Add(this.numericUpDown_GWakeUpSetting);
			this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationStrength);
			this.panel_Normal.Controls.Add(this.label_Delay);
			this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationStrength);
			this.panel_Normal.Controls.Add(this.label_WakeUpSet);
			this.panel_Normal.Controls.Add(this.label_LowGrayCompensationStrengthRange);
			this.panel_Normal.Controls.Add(this.comboBox_RScanMode);
			this.panel_Normal.Controls.Add(this.numericUpDown_RWakeUpSetting);
			this.panel_Normal.Controls.Add(this.numericUpDown_BWakeUpSetting);
			this.panel_Normal.Controls.Add(this.label_WakeUpSettingRange);
			this.panel_Normal.Controls.Add(this.label_LineEliminationLength);
			this.panel_Normal.Controls.Add(this.label_LowAshplay);
			this.panel_Normal.Controls.Add(this.label_OpenDynamicTestEnable);
			this.panel_Normal.Controls.Add(this.comboBox_BScanMode);
			this.panel_Normal.Controls.Add(this.checkBox_ROpenProtectEnable);
			this.panel_Normal.Controls.Add(this.checkBox_ROpenDynamicCheck);
			this.panel_Normal.Controls.Add(this.checkBox_GOpenProtectEnable);
			this.panel_Normal.Controls.Add(this.comboBox_GScanMode);
			this.panel_Normal.Controls.Add(this.checkBox_GOpenDynamicCheck);
			this.panel_Normal.Controls.Add(this.label_CouplingRangeAdjust);
			this.panel_Normal.Controls.Add(this.checkBox_BOpenProtectEnable);
			this.panel_Normal.Controls.Add(this.label_ScanMode);
			this.panel_Normal.Controls.Add(this.checkBox_BOpenDynamicCheck);
			this.panel_Normal.Controls.Add(this.comboBox_RDataOutput);
			this.panel_Normal.Controls.Add(this.comboBox_ROpenCheckThresholdValue);
			this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingRangeAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingStrengthAdjust);
			this.panel_Normal.Controls.Add(this.label_CouplingStrengthAdjust);
			this.panel_Normal.Controls.Add(this.label_OpentestThresholdValue);
			this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
			this.panel_Normal.Controls.Add(this.comboBox_GDataOutput);
			this.panel_Normal.Controls.Add(this.comboBox_GOpenCheckThresholdValue);
			this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingRangeAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingStrengthAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingRangeAdjust);
			this.panel_Normal.Controls.Add(this.label_CouplingOptimization);
			this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingStrengthAdjust);
			this.panel_Normal.Controls.Add(this.comboBox_RCouplingOptimizationMode);
			this.panel_Normal.Controls.Add(this.label_CouplingRangeAdjustRange);
			this.panel_Normal.Controls.Add(this.label_CouplingStrengthAdjustRange);
			this.panel_Normal.Controls.Add(this.comboBox_GCouplingOptimizationMode);
			this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayScatterMode);
			this.panel_Normal.Controls.Add(this.comboBox_BCouplingOptimizationMode);
			this.panel_Normal.Controls.Add(this.checkBox_RCouplingOptimization);
			this.panel_Normal.Controls.Add(this.checkBox_GCouplingOptimization);
			this.panel_Normal.Controls.Add(this.checkBox_RPreDriverEnable);
			this.panel_Normal.Controls.Add(this.checkBox_BCouplingOptimization);
			this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayScatterMode);
			this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayScatterMode);
			this.panel_Normal.Controls.Add(this.label_PreDriverMode);
			this.panel_Normal.Controls.Add(this.label_LowGrayScatterModeRange);
			this.panel_Normal.Controls.Add(this.checkBox_RColumnBlankingEnhanceMode);
			this.panel_Normal.Controls.Add(this.checkBox_BPreDriverEnable);
			this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
			this.panel_Normal.Controls.Add(this.checkBox_GPreDriverEnable);
			this.panel_Normal.Controls.Add(this.label_LineBlankEnhanceModeEn);
			this.panel_Normal.Controls.Add(this.checkBox_GColumnBlankingEnhanceMode);
			this.panel_Normal.Controls.Add(this.comboBox_BOpenSpeed);
			this.panel_Normal.Controls.Add(this.checkBox_BColumnBlankingEnhanceMode);
			this.panel_Normal.Controls.Add(this.comboBox_GDelay);
			this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
			this.panel_Normal.Controls.Add(this.comboBox_RDelay);
			this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
			this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
			this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
			this.panel_Normal.Controls.Add(this.comboBox_GOpenSpeed);
			this.panel_Normal.Controls.Add(this.comboBox_ROpenSpeed);
			this.panel_Normal.Controls.Add(this.checkBox_OpenTestToZero);
			this.panel_Normal.Controls.Add(this.label_PreDriverModeRange);
			this.panel_Normal.Controls.Add(this.label_ColumnBlankingDurationRange);
			this.panel_Normal.Controls.Add(this.label_OpenCheckPointAdjustRange);
			this.panel_Normal.Controls.Add(this.label_PreDriverDurationRange);
			this.panel_Normal.Controls.Add(this.label_ColumnBlankingStrengthAdjustRange);
			this.panel_Normal.Controls.Add(this.numericUpDown_BOpenCheckPointAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_BPreDriverMode);
			this.panel_Normal.Controls.Add(this.numericUpDown_BPreDriverDuration);
			this.panel_Normal.Controls.Add(this.numericUpDown_BColumnBlankingDuration);
			this.panel_Normal.Controls.Add(this.numericUpDown_BColumnBlankingStrengthAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_GOpenCheckPointAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_GPreDriverMode);
			this.panel_Normal.Controls.Add(this.numericUpDown_ROpenCheckPointAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_GPreDriverDuration);
			this.panel_Normal.Controls.Add(this.numericUpDown_RPreDriverMode);
			this.panel_Normal.Controls.Add(this.numericUpDown_RPreDriverDuration);
			this.panel_Normal.Controls.Add(this.numericUpDown_GColumnBlankingDuration);
			this.panel_Normal.Controls.Add(this.numericUpDown_RColumnBlankingDuration);
			this.panel_Normal.Controls.Add(this.numericUpDown_GColumnBlankingStrengthAdjust);
			this.panel_Normal.Controls.Add(this.numericUpDown_RColumnBlankingStrengthAdjust);
			this.panel_Normal.Controls.Add(this.label_LowGrayUniformityPromoteRange);
			this.panel_Normal.Controls.Add(this.label_DataExportSetting);
			this.panel_Normal.Controls.Add(this.label_PerDriverTimeSetting);
			this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergyConservation);
			this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergyConservation);
			this.panel_Normal.Controls.Add(this.label_SetConstantCurrent);
			this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergyConservation);
			this.panel_Normal.Controls.Add(this.label_DynamicEnergySaving);
			this.panel_Normal.Controls.Add(this.label_CurrentLowCompsention);
			this.panel_Normal.Controls.Add(this.label_OpenSpeed);
			this.panel_Normal.Controls.Add(this.label_OpenTestPointAdjust);
			this.panel_Normal.Controls.Add(this.label_LineBlankStrength);
			this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayUniformityPromote);
			this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayUniformityPromote);
			this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayUniformityPromote);
			this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
			this.panel_Normal.Location = new System.Drawing.Point(3, 7);
			this.panel_Normal.Name = "panel_Normal";
			this.panel_Normal.Size = new System.Drawing.Size(674, 379);
			this.panel_Normal.TabIndex = 213;
			// 
			// label_RedProp
			// 
			this.label_RedProp.AutoEllipsis = true;
			this.label_RedProp.BackColor = System.Drawing.Color.AliceBlue;
			this.label_RedProp.Location = new System.Drawing.Point(188, 17);
			this.label_RedProp.Name = "label_RedProp";
			this.label_RedProp.Size = new System.Drawing.Size(70, 20);
			this.label_RedProp.TabIndex = 646;
			this.label_RedProp.Text = "R";
			this.label_RedProp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_GreenProp
			// 
			this.label_GreenProp.AutoEllipsis = true;
			this.label_GreenProp.BackColor = System.Drawing.Color.AliceBlue;
			this.label_GreenProp.Location = new System.Drawing.Point(336, 17);
			this.label_GreenProp.Name = "label_GreenProp";
			this.label_GreenProp.Size = new System.Drawing.Size(70, 20);
			this.label_GreenProp.TabIndex = 647;
			this.label_GreenProp.Text = "G";
			this.label_GreenProp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_BlueProp
			// 
			this.label_BlueProp.AutoEllipsis = true;
			this.label_BlueProp.BackColor = System.Drawing.Color.AliceBlue;
			this.label_BlueProp.Location = new System.Drawing.Point(502, 17);
			this.label_BlueProp.Name = "label_BlueProp";
			this.label_BlueProp.Size = new System.Drawing.Size(70, 20);
			this.label_BlueProp.TabIndex = 648;
			this.label_BlueProp.Text = "B";
			this.label_BlueProp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBox_BDataOutput
			// 
			this.comboBox_BDataOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BDataOutput.FormattingEnabled = true;
			this.comboBox_BDataOutput.Location = new System.Drawing.Point(502, 541);
			this.comboBox_BDataOutput.Name = "comboBox_BDataOutput";
			this.comboBox_BDataOutput.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BDataOutput.TabIndex = 645;
			// 
			// comboBox_BOpenCheckThresholdValue
			// 
			this.comboBox_BOpenCheckThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BOpenCheckThresholdValue.FormattingEnabled = true;
			this.comboBox_BOpenCheckThresholdValue.Location = new System.Drawing.Point(502, 462);
			this.comboBox_BOpenCheckThresholdValue.Name = "comboBox_BOpenCheckThresholdValue";
			this.comboBox_BOpenCheckThresholdValue.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BOpenCheckThresholdValue.TabIndex = 645;
			// 
			// comboBox_BDelay
			// 
			this.comboBox_BDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BDelay.FormattingEnabled = true;
			this.comboBox_BDelay.Location = new System.Drawing.Point(502, 672);
			this.comboBox_BDelay.Name = "comboBox_BDelay";
			this.comboBox_BDelay.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BDelay.TabIndex = 645;
			// 
			// comboBox_BConstantCurrentInflectionPoint
			// 
			this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
			this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(502, 646);
			this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
			this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 645;
			// 
			// label_PerDriverEnable
			// 
			this.label_PerDriverEnable.AutoEllipsis = true;
			this.label_PerDriverEnable.Location = new System.Drawing.Point(19, 217);
			this.label_PerDriverEnable.Name = "label_PerDriverEnable";
			this.label_PerDriverEnable.Size = new System.Drawing.Size(127, 23);
			this.label_PerDriverEnable.TabIndex = 413;
			this.label_PerDriverEnable.Text = "预驱动使能：";
			this.label_PerDriverEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_OpenProtectEnable
			// 
			this.label_OpenProtectEnable.AutoEllipsis = true;
			this.label_OpenProtectEnable.Location = new System.Drawing.Point(19, 408);
			this.label_OpenProtectEnable.Name = "label_OpenProtectEnable";
			this.label_OpenProtectEnable.Size = new System.Drawing.Size(127, 23);
			this.label_OpenProtectEnable.TabIndex = 413;
			this.label_OpenProtectEnable.Text = "开路保护使能：";
			this.label_OpenProtectEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_RLowGrayCompensationStrength
			// 
			this.numericUpDown_RLowGrayCompensationStrength.Location = new System.Drawing.Point(188, 77);
			this.numericUpDown_RLowGrayCompensationStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
			this.numericUpDown_RLowGrayCompensationStrength.Name = "numericUpDown_RLowGrayCompensationStrength";
			this.numericUpDown_RLowGrayCompensationStrength.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_RLowGrayCompensationStrength.TabIndex = 634;
			// 
			// label_LowGrayCompsentionStrength
			// 
			this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
			this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(19, 77);
			this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
			this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
			this.label_LowGrayCompsentionStrength.TabIndex = 357;
			this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度：";
			this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_GWakeUpSetting
			// 
			this.numericUpDown_GWakeUpSetting.Location = new System.Drawing.Point(336, 515);
			this.numericUpDown_GWakeUpSetting.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_GWakeUpSetting.Name = "numericUpDown_GWakeUpSetting";
			this.numericUpDown_GWakeUpSetting.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GWakeUpSetting.TabIndex = 635;
			// 
			// numericUpDown_GLowGrayCompensationStrength
			// 
			this.numericUpDown_GLowGrayCompensationStrength.Location = new System.Drawing.Point(336, 77);
			this.numericUpDown_GLowGrayCompensationStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
			this.numericUpDown_GLowGrayCompensationStrength.Name = "numericUpDown_GLowGrayCompensationStrength";
			this.numericUpDown_GLowGrayCompensationStrength.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_GLowGrayCompensationStrength.TabIndex = 635;
			// 
			// label_Delay
			// 
			this.label_Delay.AutoEllipsis = true;
			this.label_Delay.Location = new System.Drawing.Point(19, 672);
			this.label_Delay.Name = "label_Delay";
			this.label_Delay.Size = new System.Drawing.Size(127, 23);
			this.label_Delay.TabIndex = 357;
			this.label_Delay.Text = "Delay0：";
			this.label_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_BLowGrayCompensationStrength
			// 
			this.numericUpDown_BLowGrayCompensationStrength.Location = new System.Drawing.Point(502, 77);
			this.numericUpDown_BLowGrayCompensationStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
			this.numericUpDown_BLowGrayCompensationStrength.Name = "numericUpDown_BLowGrayCompensationStrength";
			this.numericUpDown_BLowGrayCompensationStrength.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_BLowGrayCompensationStrength.TabIndex = 636;
			// 
			// label_WakeUpSet
			// 
			this.label_WakeUpSet.AutoEllipsis = true;
			this.label_WakeUpSet.Location = new System.Drawing.Point(19, 515);
			this.label_WakeUpSet.Name = "label_WakeUpSet";
			this.label_WakeUpSet.Size = new System.Drawing.Size(127, 23);
			this.label_WakeUpSet.TabIndex = 357;
			this.label_WakeUpSet.Text = "唤醒设置：";
			this.label_WakeUpSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_LowGrayCompensationStrengthRange
			// 
			this.label_LowGrayCompensationStrengthRange.AutoSize = true;
			this.label_LowGrayCompensationStrengthRange.Location = new System.Drawing.Point(576, 82);
			this.label_LowGrayCompensationStrengthRange.Name = "label_LowGrayCompensationStrengthRange";
			this.label_LowGrayCompensationStrengthRange.Size = new System.Drawing.Size(53, 12);
			this.label_LowGrayCompensationStrengthRange.TabIndex = 641;
			this.label_LowGrayCompensationStrengthRange.Text = "（0~31）";
			// 
			// comboBox_RScanMode
			// 
			this.comboBox_RScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RScanMode.FormattingEnabled = true;
			this.comboBox_RScanMode.Location = new System.Drawing.Point(188, 568);
			this.comboBox_RScanMode.Name = "comboBox_RScanMode";
			this.comboBox_RScanMode.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RScanMode.TabIndex = 643;
			// 
			// numericUpDown_RWakeUpSetting
			// 
			this.numericUpDown_RWakeUpSetting.Location = new System.Drawing.Point(188, 515);
			this.numericUpDown_RWakeUpSetting.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_RWakeUpSetting.Name = "numericUpDown_RWakeUpSetting";
			this.numericUpDown_RWakeUpSetting.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RWakeUpSetting.TabIndex = 634;
			// 
			// numericUpDown_BWakeUpSetting
			// 
			this.numericUpDown_BWakeUpSetting.Location = new System.Drawing.Point(502, 515);
			this.numericUpDown_BWakeUpSetting.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_BWakeUpSetting.Name = "numericUpDown_BWakeUpSetting";
			this.numericUpDown_BWakeUpSetting.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BWakeUpSetting.TabIndex = 636;
			// 
			// label_WakeUpSettingRange
			// 
			this.label_WakeUpSettingRange.AutoSize = true;
			this.label_WakeUpSettingRange.Location = new System.Drawing.Point(576, 520);
			this.label_WakeUpSettingRange.Name = "label_WakeUpSettingRange";
			this.label_WakeUpSettingRange.Size = new System.Drawing.Size(47, 12);
			this.label_WakeUpSettingRange.TabIndex = 641;
			this.label_WakeUpSettingRange.Text = "（0~1）";
			// 
			// label_LineEliminationLength
			// 
			this.label_LineEliminationLength.AutoEllipsis = true;
			this.label_LineEliminationLength.Location = new System.Drawing.Point(19, 192);
			this.label_LineEliminationLength.Name = "label_LineEliminationLength";
			this.label_LineEliminationLength.Size = new System.Drawing.Size(127, 23);
			this.label_LineEliminationLength.TabIndex = 357;
			this.label_LineEliminationLength.Text = "列消隐时长：";
			this.label_LineEliminationLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_LowAshplay
			// 
			this.label_LowAshplay.AutoEllipsis = true;
			this.label_LowAshplay.Location = new System.Drawing.Point(19, 105);
			this.label_LowAshplay.Name = "label_LowAshplay";
			this.label_LowAshplay.Size = new System.Drawing.Size(127, 23);
			this.label_LowAshplay.TabIndex = 357;
			this.label_LowAshplay.Text = "低灰打散模式：";
			this.label_LowAshplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_OpenDynamicTestEnable
			// 
			this.label_OpenDynamicTestEnable.AutoEllipsis = true;
			this.label_OpenDynamicTestEnable.Location = new System.Drawing.Point(19, 437);
			this.label_OpenDynamicTestEnable.Name = "label_OpenDynamicTestEnable";
			this.label_OpenDynamicTestEnable.Size = new System.Drawing.Size(127, 23);
			this.label_OpenDynamicTestEnable.TabIndex = 413;
			this.label_OpenDynamicTestEnable.Text = "开路动态检测:";
			this.label_OpenDynamicTestEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_BScanMode
			// 
			this.comboBox_BScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BScanMode.FormattingEnabled = true;
			this.comboBox_BScanMode.Location = new System.Drawing.Point(502, 568);
			this.comboBox_BScanMode.Name = "comboBox_BScanMode";
			this.comboBox_BScanMode.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BScanMode.TabIndex = 645;
			// 
			// checkBox_ROpenProtectEnable
			// 
			this.checkBox_ROpenProtectEnable.AutoEllipsis = true;
			this.checkBox_ROpenProtectEnable.Location = new System.Drawing.Point(188, 408);
			this.checkBox_ROpenProtectEnable.Name = "checkBox_ROpenProtectEnable";
			this.checkBox_ROpenProtectEnable.Size = new System.Drawing.Size(62, 23);
			this.checkBox_ROpenProtectEnable.TabIndex = 414;
			this.checkBox_ROpenProtectEnable.UseVisualStyleBackColor = true;
			// 
			// checkBox_ROpenDynamicCheck
			// 
			this.checkBox_ROpenDynamicCheck.AutoEllipsis = true;
			this.checkBox_ROpenDynamicCheck.Location = new System.Drawing.Point(188, 437);
			this.checkBox_ROpenDynamicCheck.Name = "checkBox_ROpenDynamicCheck";
			this.checkBox_ROpenDynamicCheck.Size = new System.Drawing.Size(62, 23);
			this.checkBox_ROpenDynamicCheck.TabIndex = 414;
			this.checkBox_ROpenDynamicCheck.UseVisualStyleBackColor = true;
			// 
			// checkBox_GOpenProtectEnable
			// 
			this.checkBox_GOpenProtectEnable.AutoEllipsis = true;
			this.checkBox_GOpenProtectEnable.Location = new System.Drawing.Point(336, 408);
			this.checkBox_GOpenProtectEnable.Name = "checkBox_GOpenProtectEnable";
			this.checkBox_GOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
			this.checkBox_GOpenProtectEnable.TabIndex = 415;
			this.checkBox_GOpenProtectEnable.UseVisualStyleBackColor = true;
			// 
			// comboBox_GScanMode
			// 
			this.comboBox_GScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GScanMode.FormattingEnabled = true;
			this.comboBox_GScanMode.Location = new System.Drawing.Point(336, 568);
			this.comboBox_GScanMode.Name = "comboBox_GScanMode";
			this.comboBox_GScanMode.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GScanMode.TabIndex = 644;
			// 
			// checkBox_GOpenDynamicCheck
			// 
			this.checkBox_GOpenDynamicCheck.AutoEllipsis = true;
			this.checkBox_GOpenDynamicCheck.Location = new System.Drawing.Point(336, 437);
			this.checkBox_GOpenDynamicCheck.Name = "checkBox_GOpenDynamicCheck";
			this.checkBox_GOpenDynamicCheck.Size = new System.Drawing.Size(62, 23);
			this.checkBox_GOpenDynamicCheck.TabIndex = 415;
			this.checkBox_GOpenDynamicCheck.UseVisualStyleBackColor = true;
			// 
			// label_CouplingRangeAdjust
			// 
			this.label_CouplingRangeAdjust.AutoEllipsis = true;
			this.label_CouplingRangeAdjust.Location = new System.Drawing.Point(19, 382);
			this.label_CouplingRangeAdjust.Name = "label_CouplingRangeAdjust";
			this.label_CouplingRangeAdjust.Size = new System.Drawing.Size(127, 23);
			this.label_CouplingRangeAdjust.TabIndex = 357;
			this.label_CouplingRangeAdjust.Text = "耦合范围调整：";
			this.label_CouplingRangeAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_BOpenProtectEnable
			// 
			this.checkBox_BOpenProtectEnable.AutoEllipsis = true;
			this.checkBox_BOpenProtectEnable.Location = new System.Drawing.Point(502, 408);
			this.checkBox_BOpenProtectEnable.Name = "checkBox_BOpenProtectEnable";
			this.checkBox_BOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
			this.checkBox_BOpenProtectEnable.TabIndex = 416;
			this.checkBox_BOpenProtectEnable.UseVisualStyleBackColor = true;
			// 
			// label_ScanMode
			// 
			this.label_ScanMode.AutoEllipsis = true;
			this.label_ScanMode.Location = new System.Drawing.Point(19, 568);
			this.label_ScanMode.Name = "label_ScanMode";
			this.label_ScanMode.Size = new System.Drawing.Size(127, 23);
			this.label_ScanMode.TabIndex = 357;
			this.label_ScanMode.Text = "扫描模式：";
			this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_BOpenDynamicCheck
			// 
			this.checkBox_BOpenDynamicCheck.AutoEllipsis = true;
			this.checkBox_BOpenDynamicCheck.Location = new System.Drawing.Point(502, 437);
			this.checkBox_BOpenDynamicCheck.Name = "checkBox_BOpenDynamicCheck";
			this.checkBox_BOpenDynamicCheck.Size = new System.Drawing.Size(62, 23);
			this.checkBox_BOpenDynamicCheck.TabIndex = 416;
			this.checkBox_BOpenDynamicCheck.UseVisualStyleBackColor = true;
			// 
			// comboBox_RDataOutput
			// 
			this.comboBox_RDataOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RDataOutput.FormattingEnabled = true;
			this.comboBox_RDataOutput.Location = new System.Drawing.Point(188, 541);
			this.comboBox_RDataOutput.Name = "comboBox_RDataOutput";
			this.comboBox_RDataOutput.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RDataOutput.TabIndex = 643;
			// 
			// comboBox_ROpenCheckThresholdValue
			// 
			this.comboBox_ROpenCheckThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ROpenCheckThresholdValue.FormattingEnabled = true;
			this.comboBox_ROpenCheckThresholdValue.Location = new System.Drawing.Point(188, 462);
			this.comboBox_ROpenCheckThresholdValue.Name = "comboBox_ROpenCheckThresholdValue";
			this.comboBox_ROpenCheckThresholdValue.Size = new System.Drawing.Size(68, 20);
			this.comboBox_ROpenCheckThresholdValue.TabIndex = 643;
			// 
			// numericUpDown_RCouplingRangeAdjust
			// 
			this.numericUpDown_RCouplingRangeAdjust.Location = new System.Drawing.Point(188, 382);
			this.numericUpDown_RCouplingRangeAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_RCouplingRangeAdjust.Name = "numericUpDown_RCouplingRangeAdjust";
			this.numericUpDown_RCouplingRangeAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RCouplingRangeAdjust.TabIndex = 634;
			// 
			// numericUpDown_RCouplingStrengthAdjust
			// 
			this.numericUpDown_RCouplingStrengthAdjust.Location = new System.Drawing.Point(188, 355);
			this.numericUpDown_RCouplingStrengthAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_RCouplingStrengthAdjust.Name = "numericUpDown_RCouplingStrengthAdjust";
			this.numericUpDown_RCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RCouplingStrengthAdjust.TabIndex = 634;
			// 
			// label_CouplingStrengthAdjust
			// 
			this.label_CouplingStrengthAdjust.AutoEllipsis = true;
			this.label_CouplingStrengthAdjust.Cursor = System.Windows.Forms.Cursors.Default;
			this.label_CouplingStrengthAdjust.Location = new System.Drawing.Point(19, 355);
			this.label_CouplingStrengthAdjust.Name = "label_CouplingStrengthAdjust";
			this.label_CouplingStrengthAdjust.Size = new System.Drawing.Size(127, 23);
			this.label_CouplingStrengthAdjust.TabIndex = 357;
			this.label_CouplingStrengthAdjust.Text = "耦合强度调整：";
			this.label_CouplingStrengthAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_OpentestThresholdValue
			// 
			this.label_OpentestThresholdValue.AutoEllipsis = true;
			this.label_OpentestThresholdValue.Location = new System.Drawing.Point(19, 462);
			this.label_OpentestThresholdValue.Name = "label_OpentestThresholdValue";
			this.label_OpentestThresholdValue.Size = new System.Drawing.Size(127, 23);
			this.label_OpentestThresholdValue.TabIndex = 357;
			this.label_OpentestThresholdValue.Text = "开路检测阈值：";
			this.label_OpentestThresholdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_CouplingOptimizationEnModel
			// 
			this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
			this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(19, 329);
			this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
			this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 23);
			this.label_CouplingOptimizationEnModel.TabIndex = 357;
			this.label_CouplingOptimizationEnModel.Text = "耦合优化模式：";
			this.label_CouplingOptimizationEnModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_GDataOutput
			// 
			this.comboBox_GDataOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GDataOutput.FormattingEnabled = true;
			this.comboBox_GDataOutput.Location = new System.Drawing.Point(336, 541);
			this.comboBox_GDataOutput.Name = "comboBox_GDataOutput";
			this.comboBox_GDataOutput.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GDataOutput.TabIndex = 644;
			// 
			// comboBox_GOpenCheckThresholdValue
			// 
			this.comboBox_GOpenCheckThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GOpenCheckThresholdValue.FormattingEnabled = true;
			this.comboBox_GOpenCheckThresholdValue.Location = new System.Drawing.Point(336, 462);
			this.comboBox_GOpenCheckThresholdValue.Name = "comboBox_GOpenCheckThresholdValue";
			this.comboBox_GOpenCheckThresholdValue.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GOpenCheckThresholdValue.TabIndex = 644;
			// 
			// numericUpDown_GCouplingRangeAdjust
			// 
			this.numericUpDown_GCouplingRangeAdjust.Location = new System.Drawing.Point(336, 382);
			this.numericUpDown_GCouplingRangeAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_GCouplingRangeAdjust.Name = "numericUpDown_GCouplingRangeAdjust";
			this.numericUpDown_GCouplingRangeAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GCouplingRangeAdjust.TabIndex = 635;
			// 
			// numericUpDown_GCouplingStrengthAdjust
			// 
			this.numericUpDown_GCouplingStrengthAdjust.Location = new System.Drawing.Point(336, 355);
			this.numericUpDown_GCouplingStrengthAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_GCouplingStrengthAdjust.Name = "numericUpDown_GCouplingStrengthAdjust";
			this.numericUpDown_GCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GCouplingStrengthAdjust.TabIndex = 635;
			// 
			// numericUpDown_BCouplingRangeAdjust
			// 
			this.numericUpDown_BCouplingRangeAdjust.Location = new System.Drawing.Point(502, 382);
			this.numericUpDown_BCouplingRangeAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_BCouplingRangeAdjust.Name = "numericUpDown_BCouplingRangeAdjust";
			this.numericUpDown_BCouplingRangeAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BCouplingRangeAdjust.TabIndex = 636;
			// 
			// label_CouplingOptimization
			// 
			this.label_CouplingOptimization.AutoEllipsis = true;
			this.label_CouplingOptimization.Location = new System.Drawing.Point(19, 300);
			this.label_CouplingOptimization.Name = "label_CouplingOptimization";
			this.label_CouplingOptimization.Size = new System.Drawing.Size(127, 23);
			this.label_CouplingOptimization.TabIndex = 413;
			this.label_CouplingOptimization.Text = "耦合优化：";
			this.label_CouplingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_BCouplingStrengthAdjust
			// 
			this.numericUpDown_BCouplingStrengthAdjust.Location = new System.Drawing.Point(502, 355);
			this.numericUpDown_BCouplingStrengthAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_BCouplingStrengthAdjust.Name = "numericUpDown_BCouplingStrengthAdjust";
			this.numericUpDown_BCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BCouplingStrengthAdjust.TabIndex = 636;
			// 
			// comboBox_RCouplingOptimizationMode
			// 
			this.comboBox_RCouplingOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RCouplingOptimizationMode.FormattingEnabled = true;
			this.comboBox_RCouplingOptimizationMode.Location = new System.Drawing.Point(188, 329);
			this.comboBox_RCouplingOptimizationMode.Name = "comboBox_RCouplingOptimizationMode";
			this.comboBox_RCouplingOptimizationMode.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RCouplingOptimizationMode.TabIndex = 643;
			// 
			// label_CouplingRangeAdjustRange
			// 
			this.label_CouplingRangeAdjustRange.AutoSize = true;
			this.label_CouplingRangeAdjustRange.Location = new System.Drawing.Point(576, 387);
			this.label_CouplingRangeAdjustRange.Name = "label_CouplingRangeAdjustRange";
			this.label_CouplingRangeAdjustRange.Size = new System.Drawing.Size(47, 12);
			this.label_CouplingRangeAdjustRange.TabIndex = 641;
			this.label_CouplingRangeAdjustRange.Text = "（0~3）";
			// 
			// label_CouplingStrengthAdjustRange
			// 
			this.label_CouplingStrengthAdjustRange.AutoSize = true;
			this.label_CouplingStrengthAdjustRange.Location = new System.Drawing.Point(576, 360);
			this.label_CouplingStrengthAdjustRange.Name = "label_CouplingStrengthAdjustRange";
			this.label_CouplingStrengthAdjustRange.Size = new System.Drawing.Size(47, 12);
			this.label_CouplingStrengthAdjustRange.TabIndex = 641;
			this.label_CouplingStrengthAdjustRange.Text = "（0~3）";
			// 
			// comboBox_GCouplingOptimizationMode
			// 
			this.comboBox_GCouplingOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GCouplingOptimizationMode.FormattingEnabled = true;
			this.comboBox_GCouplingOptimizationMode.Location = new System.Drawing.Point(336, 329);
			this.comboBox_GCouplingOptimizationMode.Name = "comboBox_GCouplingOptimizationMode";
			this.comboBox_GCouplingOptimizationMode.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GCouplingOptimizationMode.TabIndex = 644;
			// 
			// numericUpDown_RLowGrayScatterMode
			// 
			this.numericUpDown_RLowGrayScatterMode.Location = new System.Drawing.Point(188, 105);
			this.numericUpDown_RLowGrayScatterMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_RLowGrayScatterMode.Name = "numericUpDown_RLowGrayScatterMode";
			this.numericUpDown_RLowGrayScatterMode.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_RLowGrayScatterMode.TabIndex = 634;
			// 
			// comboBox_BCouplingOptimizationMode
			// 
			this.comboBox_BCouplingOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BCouplingOptimizationMode.FormattingEnabled = true;
			this.comboBox_BCouplingOptimizationMode.Location = new System.Drawing.Point(502, 329);
			this.comboBox_BCouplingOptimizationMode.Name = "comboBox_BCouplingOptimizationMode";
			this.comboBox_BCouplingOptimizationMode.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BCouplingOptimizationMode.TabIndex = 645;
			// 
			// checkBox_RCouplingOptimization
			// 
			this.checkBox_RCouplingOptimization.AutoEllipsis = true;
			this.checkBox_RCouplingOptimization.Location = new System.Drawing.Point(188, 300);
			this.checkBox_RCouplingOptimization.Name = "checkBox_RCouplingOptimization";
			this.checkBox_RCouplingOptimization.Size = new System.Drawing.Size(62, 23);
			this.checkBox_RCouplingOptimization.TabIndex = 414;
			this.checkBox_RCouplingOptimization.UseVisualStyleBackColor = true;
			// 
			// checkBox_GCouplingOptimization
			// 
			this.checkBox_GCouplingOptimization.AutoEllipsis = true;
			this.checkBox_GCouplingOptimization.Location = new System.Drawing.Point(336, 300);
			this.checkBox_GCouplingOptimization.Name = "checkBox_GCouplingOptimization";
			this.checkBox_GCouplingOptimization.Size = new System.Drawing.Size(62, 23);
			this.checkBox_GCouplingOptimization.TabIndex = 415;
			this.checkBox_GCouplingOptimization.UseVisualStyleBackColor = true;
			// 
			// checkBox_RPreDriverEnable
			// 
			this.checkBox_RPreDriverEnable.AutoEllipsis = true;
			this.checkBox_RPreDriverEnable.Location = new System.Drawing.Point(188, 217);
			this.checkBox_RPreDriverEnable.Name = "checkBox_RPreDriverEnable";
			this.checkBox_RPreDriverEnable.Size = new System.Drawing.Size(62, 23);
			this.checkBox_RPreDriverEnable.TabIndex = 414;
			this.checkBox_RPreDriverEnable.UseVisualStyleBackColor = true;
			// 
			// checkBox_BCouplingOptimization
			// 
			this.checkBox_BCouplingOptimization.AutoEllipsis = true;
			this.checkBox_BCouplingOptimization.Location = new System.Drawing.Point(502, 300);
			this.checkBox_BCouplingOptimization.Name = "checkBox_BCouplingOptimization";
			this.checkBox_BCouplingOptimization.Size = new System.Drawing.Size(62, 23);
			this.checkBox_BCouplingOptimization.TabIndex = 416;
			this.checkBox_BCouplingOptimization.UseVisualStyleBackColor = true;
			// 
			// numericUpDown_GLowGrayScatterMode
			// 
			this.numericUpDown_GLowGrayScatterMode.Location = new System.Drawing.Point(336, 105);
			this.numericUpDown_GLowGrayScatterMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_GLowGrayScatterMode.Name = "numericUpDown_GLowGrayScatterMode";
			this.numericUpDown_GLowGrayScatterMode.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_GLowGrayScatterMode.TabIndex = 635;
			// 
			// numericUpDown_BLowGrayScatterMode
			// 
			this.numericUpDown_BLowGrayScatterMode.Location = new System.Drawing.Point(502, 105);
			this.numericUpDown_BLowGrayScatterMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_BLowGrayScatterMode.Name = "numericUpDown_BLowGrayScatterMode";
			this.numericUpDown_BLowGrayScatterMode.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_BLowGrayScatterMode.TabIndex = 636;
			// 
			// label_PreDriverMode
			// 
			this.label_PreDriverMode.AutoEllipsis = true;
			this.label_PreDriverMode.Location = new System.Drawing.Point(19, 273);
			this.label_PreDriverMode.Name = "label_PreDriverMode";
			this.label_PreDriverMode.Size = new System.Drawing.Size(127, 23);
			this.label_PreDriverMode.TabIndex = 357;
			this.label_PreDriverMode.Text = "预驱动模式：";
			this.label_PreDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_LowGrayScatterModeRange
			// 
			this.label_LowGrayScatterModeRange.AutoSize = true;
			this.label_LowGrayScatterModeRange.Location = new System.Drawing.Point(576, 110);
			this.label_LowGrayScatterModeRange.Name = "label_LowGrayScatterModeRange";
			this.label_LowGrayScatterModeRange.Size = new System.Drawing.Size(47, 12);
			this.label_LowGrayScatterModeRange.TabIndex = 641;
			this.label_LowGrayScatterModeRange.Text = "（0~1）";
			// 
			// checkBox_RColumnBlankingEnhanceMode
			// 
			this.checkBox_RColumnBlankingEnhanceMode.AutoEllipsis = true;
			this.checkBox_RColumnBlankingEnhanceMode.Location = new System.Drawing.Point(188, 136);
			this.checkBox_RColumnBlankingEnhanceMode.Name = "checkBox_RColumnBlankingEnhanceMode";
			this.checkBox_RColumnBlankingEnhanceMode.Size = new System.Drawing.Size(62, 23);
			this.checkBox_RColumnBlankingEnhanceMode.TabIndex = 414;
			this.checkBox_RColumnBlankingEnhanceMode.UseVisualStyleBackColor = true;
			// 
			// checkBox_BPreDriverEnable
			// 
			this.checkBox_BPreDriverEnable.AutoEllipsis = true;
			this.checkBox_BPreDriverEnable.Location = new System.Drawing.Point(502, 217);
			this.checkBox_BPreDriverEnable.Name = "checkBox_BPreDriverEnable";
			this.checkBox_BPreDriverEnable.Size = new System.Drawing.Size(62, 23);
			this.checkBox_BPreDriverEnable.TabIndex = 416;
			this.checkBox_BPreDriverEnable.UseVisualStyleBackColor = true;
			// 
			// comboBox_BCurrentGear
			// 
			this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BCurrentGear.FormattingEnabled = true;
			this.comboBox_BCurrentGear.Location = new System.Drawing.Point(502, 620);
			this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
			this.comboBox_BCurrentGear.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BCurrentGear.TabIndex = 645;
			// 
			// checkBox_GPreDriverEnable
			// 
			this.checkBox_GPreDriverEnable.AutoEllipsis = true;
			this.checkBox_GPreDriverEnable.Location = new System.Drawing.Point(336, 217);
			this.checkBox_GPreDriverEnable.Name = "checkBox_GPreDriverEnable";
			this.checkBox_GPreDriverEnable.Size = new System.Drawing.Size(62, 23);
			this.checkBox_GPreDriverEnable.TabIndex = 415;
			this.checkBox_GPreDriverEnable.UseVisualStyleBackColor = true;
			// 
			// label_LineBlankEnhanceModeEn
			// 
			this.label_LineBlankEnhanceModeEn.AutoEllipsis = true;
			this.label_LineBlankEnhanceModeEn.Location = new System.Drawing.Point(19, 136);
			this.label_LineBlankEnhanceModeEn.Name = "label_LineBlankEnhanceModeEn";
			this.label_LineBlankEnhanceModeEn.Size = new System.Drawing.Size(127, 23);
			this.label_LineBlankEnhanceModeEn.TabIndex = 413;
			this.label_LineBlankEnhanceModeEn.Text = "列消隐增强模式：";
			this.label_LineBlankEnhanceModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_GColumnBlankingEnhanceMode
			// 
			this.checkBox_GColumnBlankingEnhanceMode.AutoEllipsis = true;
			this.checkBox_GColumnBlankingEnhanceMode.Location = new System.Drawing.Point(336, 136);
			this.checkBox_GColumnBlankingEnhanceMode.Name = "checkBox_GColumnBlankingEnhanceMode";
			this.checkBox_GColumnBlankingEnhanceMode.Size = new System.Drawing.Size(62, 23);
			this.checkBox_GColumnBlankingEnhanceMode.TabIndex = 415;
			this.checkBox_GColumnBlankingEnhanceMode.UseVisualStyleBackColor = true;
			// 
			// comboBox_BOpenSpeed
			// 
			this.comboBox_BOpenSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BOpenSpeed.FormattingEnabled = true;
			this.comboBox_BOpenSpeed.Location = new System.Drawing.Point(502, 594);
			this.comboBox_BOpenSpeed.Name = "comboBox_BOpenSpeed";
			this.comboBox_BOpenSpeed.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BOpenSpeed.TabIndex = 645;
			// 
			// checkBox_BColumnBlankingEnhanceMode
			// 
			this.checkBox_BColumnBlankingEnhanceMode.AutoEllipsis = true;
			this.checkBox_BColumnBlankingEnhanceMode.Location = new System.Drawing.Point(502, 136);
			this.checkBox_BColumnBlankingEnhanceMode.Name = "checkBox_BColumnBlankingEnhanceMode";
			this.checkBox_BColumnBlankingEnhanceMode.Size = new System.Drawing.Size(62, 23);
			this.checkBox_BColumnBlankingEnhanceMode.TabIndex = 416;
			this.checkBox_BColumnBlankingEnhanceMode.UseVisualStyleBackColor = true;
			// 
			// comboBox_GDelay
			// 
			this.comboBox_GDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GDelay.FormattingEnabled = true;
			this.comboBox_GDelay.Location = new System.Drawing.Point(336, 672);
			this.comboBox_GDelay.Name = "comboBox_GDelay";
			this.comboBox_GDelay.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GDelay.TabIndex = 644;
			// 
			// comboBox_GConstantCurrentInflectionPoint
			// 
			this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
			this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(336, 646);
			this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
			this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 644;
			// 
			// comboBox_RDelay
			// 
			this.comboBox_RDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RDelay.FormattingEnabled = true;
			this.comboBox_RDelay.Location = new System.Drawing.Point(188, 672);
			this.comboBox_RDelay.Name = "comboBox_RDelay";
			this.comboBox_RDelay.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RDelay.TabIndex = 643;
			// 
			// comboBox_RConstantCurrentInflectionPoint
			// 
			this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
			this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(188, 646);
			this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
			this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 643;
			// 
			// comboBox_GCurrentGear
			// 
			this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GCurrentGear.FormattingEnabled = true;
			this.comboBox_GCurrentGear.Location = new System.Drawing.Point(336, 620);
			this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
			this.comboBox_GCurrentGear.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GCurrentGear.TabIndex = 644;
			// 
			// comboBox_RCurrentGear
			// 
			this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RCurrentGear.FormattingEnabled = true;
			this.comboBox_RCurrentGear.Location = new System.Drawing.Point(188, 620);
			this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
			this.comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RCurrentGear.TabIndex = 643;
			// 
			// comboBox_GOpenSpeed
			// 
			this.comboBox_GOpenSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GOpenSpeed.FormattingEnabled = true;
			this.comboBox_GOpenSpeed.Location = new System.Drawing.Point(336, 594);
			this.comboBox_GOpenSpeed.Name = "comboBox_GOpenSpeed";
			this.comboBox_GOpenSpeed.Size = new System.Drawing.Size(69, 20);
			this.comboBox_GOpenSpeed.TabIndex = 644;
			// 
			// comboBox_ROpenSpeed
			// 
			this.comboBox_ROpenSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ROpenSpeed.FormattingEnabled = true;
			this.comboBox_ROpenSpeed.Location = new System.Drawing.Point(188, 594);
			this.comboBox_ROpenSpeed.Name = "comboBox_ROpenSpeed";
			this.comboBox_ROpenSpeed.Size = new System.Drawing.Size(68, 20);
			this.comboBox_ROpenSpeed.TabIndex = 643;
			// 
			// checkBox_OpenTestToZero
			// 
			this.checkBox_OpenTestToZero.AutoSize = true;
			this.checkBox_OpenTestToZero.Location = new System.Drawing.Point(19, 721);
			this.checkBox_OpenTestToZero.Name = "checkBox_OpenTestToZero";
			this.checkBox_OpenTestToZero.Size = new System.Drawing.Size(96, 16);
			this.checkBox_OpenTestToZero.TabIndex = 642;
			this.checkBox_OpenTestToZero.Text = "开路检测清零";
			this.checkBox_OpenTestToZero.UseVisualStyleBackColor = true;
			this.checkBox_OpenTestToZero.CheckedChanged += new System.EventHandler(this.checkBox_SoftReset_CheckedChanged);
			// 
			// label_PreDriverModeRange
			// 
			this.label_PreDriverModeRange.AutoSize = true;
			this.label_PreDriverModeRange.Location = new System.Drawing.Point(576, 278);
			this.label_PreDriverModeRange.Name = "label_PreDriverModeRange";
			this.label_PreDriverModeRange.Size = new System.Drawing.Size(47, 12);
			this.label_PreDriverModeRange.TabIndex = 641;
			this.label_PreDriverModeRange.Text = "（0~1）";
			// 
			// label_ColumnBlankingDurationRange
			// 
			this.label_ColumnBlankingDurationRange.AutoSize = true;
			this.label_ColumnBlankingDurationRange.Location = new System.Drawing.Point(576, 197);
			this.label_ColumnBlankingDurationRange.Name = "label_ColumnBlankingDurationRange";
			this.label_ColumnBlankingDurationRange.Size = new System.Drawing.Size(47, 12);
			this.label_ColumnBlankingDurationRange.TabIndex = 641;
			this.label_ColumnBlankingDurationRange.Text = "（0~1）";
			// 
			// label_OpenCheckPointAdjustRange
			// 
			this.label_OpenCheckPointAdjustRange.AutoSize = true;
			this.label_OpenCheckPointAdjustRange.Location = new System.Drawing.Point(576, 493);
			this.label_OpenCheckPointAdjustRange.Name = "label_OpenCheckPointAdjustRange";
			this.label_OpenCheckPointAdjustRange.Size = new System.Drawing.Size(47, 12);
			this.label_OpenCheckPointAdjustRange.TabIndex = 641;
			this.label_OpenCheckPointAdjustRange.Text = "（0~1）";
			// 
			// label_PreDriverDurationRange
			// 
			this.label_PreDriverDurationRange.AutoSize = true;
			this.label_PreDriverDurationRange.Location = new System.Drawing.Point(576, 251);
			this.label_PreDriverDurationRange.Name = "label_PreDriverDurationRange";
			this.label_PreDriverDurationRange.Size = new System.Drawing.Size(47, 12);
			this.label_PreDriverDurationRange.TabIndex = 641;
			this.label_PreDriverDurationRange.Text = "（0~3）";
			// 
			// label_ColumnBlankingStrengthAdjustRange
			// 
			this.label_ColumnBlankingStrengthAdjustRange.AutoSize = true;
			this.label_ColumnBlankingStrengthAdjustRange.Location = new System.Drawing.Point(576, 170);
			this.label_ColumnBlankingStrengthAdjustRange.Name = "label_ColumnBlankingStrengthAdjustRange";
			this.label_ColumnBlankingStrengthAdjustRange.Size = new System.Drawing.Size(47, 12);
			this.label_ColumnBlankingStrengthAdjustRange.TabIndex = 641;
			this.label_ColumnBlankingStrengthAdjustRange.Text = "（0~7）";
			// 
			// numericUpDown_BOpenCheckPointAdjust
			// 
			this.numericUpDown_BOpenCheckPointAdjust.Location = new System.Drawing.Point(502, 488);
			this.numericUpDown_BOpenCheckPointAdjust.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_BOpenCheckPointAdjust.Name = "numericUpDown_BOpenCheckPointAdjust";
			this.numericUpDown_BOpenCheckPointAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BOpenCheckPointAdjust.TabIndex = 636;
			// 
			// numericUpDown_BPreDriverMode
			// 
			this.numericUpDown_BPreDriverMode.Location = new System.Drawing.Point(502, 273);
			this.numericUpDown_BPreDriverMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_BPreDriverMode.Name = "numericUpDown_BPreDriverMode";
			this.numericUpDown_BPreDriverMode.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BPreDriverMode.TabIndex = 636;
			// 
			// numericUpDown_BPreDriverDuration
			// 
			this.numericUpDown_BPreDriverDuration.Location = new System.Drawing.Point(502, 246);
			this.numericUpDown_BPreDriverDuration.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_BPreDriverDuration.Name = "numericUpDown_BPreDriverDuration";
			this.numericUpDown_BPreDriverDuration.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BPreDriverDuration.TabIndex = 636;
			// 
			// numericUpDown_BColumnBlankingDuration
			// 
			this.numericUpDown_BColumnBlankingDuration.Location = new System.Drawing.Point(502, 192);
			this.numericUpDown_BColumnBlankingDuration.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_BColumnBlankingDuration.Name = "numericUpDown_BColumnBlankingDuration";
			this.numericUpDown_BColumnBlankingDuration.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BColumnBlankingDuration.TabIndex = 636;
			// 
			// numericUpDown_BColumnBlankingStrengthAdjust
			// 
			this.numericUpDown_BColumnBlankingStrengthAdjust.Location = new System.Drawing.Point(502, 165);
			this.numericUpDown_BColumnBlankingStrengthAdjust.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
			this.numericUpDown_BColumnBlankingStrengthAdjust.Name = "numericUpDown_BColumnBlankingStrengthAdjust";
			this.numericUpDown_BColumnBlankingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BColumnBlankingStrengthAdjust.TabIndex = 636;
			// 
			// numericUpDown_GOpenCheckPointAdjust
			// 
			this.numericUpDown_GOpenCheckPointAdjust.Location = new System.Drawing.Point(336, 488);
			this.numericUpDown_GOpenCheckPointAdjust.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_GOpenCheckPointAdjust.Name = "numericUpDown_GOpenCheckPointAdjust";
			this.numericUpDown_GOpenCheckPointAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GOpenCheckPointAdjust.TabIndex = 635;
			// 
			// numericUpDown_GPreDriverMode
			// 
			this.numericUpDown_GPreDriverMode.Location = new System.Drawing.Point(336, 273);
			this.numericUpDown_GPreDriverMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_GPreDriverMode.Name = "numericUpDown_GPreDriverMode";
			this.numericUpDown_GPreDriverMode.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GPreDriverMode.TabIndex = 635;
			// 
			// numericUpDown_ROpenCheckPointAdjust
			// 
			this.numericUpDown_ROpenCheckPointAdjust.Location = new System.Drawing.Point(188, 488);
			this.numericUpDown_ROpenCheckPointAdjust.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_ROpenCheckPointAdjust.Name = "numericUpDown_ROpenCheckPointAdjust";
			this.numericUpDown_ROpenCheckPointAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_ROpenCheckPointAdjust.TabIndex = 634;
			// 
			// numericUpDown_GPreDriverDuration
			// 
			this.numericUpDown_GPreDriverDuration.Location = new System.Drawing.Point(336, 246);
			this.numericUpDown_GPreDriverDuration.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_GPreDriverDuration.Name = "numericUpDown_GPreDriverDuration";
			this.numericUpDown_GPreDriverDuration.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GPreDriverDuration.TabIndex = 635;
			// 
			// numericUpDown_RPreDriverMode
			// 
			this.numericUpDown_RPreDriverMode.Location = new System.Drawing.Point(188, 273);
			this.numericUpDown_RPreDriverMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_RPreDriverMode.Name = "numericUpDown_RPreDriverMode";
			this.numericUpDown_RPreDriverMode.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RPreDriverMode.TabIndex = 634;
			// 
			// numericUpDown_RPreDriverDuration
			// 
			this.numericUpDown_RPreDriverDuration.Location = new System.Drawing.Point(188, 246);
			this.numericUpDown_RPreDriverDuration.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_RPreDriverDuration.Name = "numericUpDown_RPreDriverDuration";
			this.numericUpDown_RPreDriverDuration.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RPreDriverDuration.TabIndex = 634;
			// 
			// numericUpDown_GColumnBlankingDuration
			// 
			this.numericUpDown_GColumnBlankingDuration.Location = new System.Drawing.Point(336, 192);
			this.numericUpDown_GColumnBlankingDuration.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_GColumnBlankingDuration.Name = "numericUpDown_GColumnBlankingDuration";
			this.numericUpDown_GColumnBlankingDuration.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GColumnBlankingDuration.TabIndex = 635;
			// 
			// numericUpDown_RColumnBlankingDuration
			// 
			this.numericUpDown_RColumnBlankingDuration.Location = new System.Drawing.Point(188, 192);
			this.numericUpDown_RColumnBlankingDuration.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_RColumnBlankingDuration.Name = "numericUpDown_RColumnBlankingDuration";
			this.numericUpDown_RColumnBlankingDuration.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RColumnBlankingDuration.TabIndex = 634;
			// 
			// numericUpDown_GColumnBlankingStrengthAdjust
			// 
			this.numericUpDown_GColumnBlankingStrengthAdjust.Location = new System.Drawing.Point(336, 165);
			this.numericUpDown_GColumnBlankingStrengthAdjust.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
			this.numericUpDown_GColumnBlankingStrengthAdjust.Name = "numericUpDown_GColumnBlankingStrengthAdjust";
			this.numericUpDown_GColumnBlankingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GColumnBlankingStrengthAdjust.TabIndex = 635;
			// 
			// numericUpDown_RColumnBlankingStrengthAdjust
			// 
			this.numericUpDown_RColumnBlankingStrengthAdjust.Location = new System.Drawing.Point(188, 165);
			this.numericUpDown_RColumnBlankingStrengthAdjust.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
			this.numericUpDown_RColumnBlankingStrengthAdjust.Name = "numericUpDown_RColumnBlankingStrengthAdjust";
			this.numericUpDown_RColumnBlankingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RColumnBlankingStrengthAdjust.TabIndex = 634;
			// 
			// label_LowGrayUniformityPromoteRange
			// 
			this.label_LowGrayUniformityPromoteRange.AutoSize = true;
			this.label_LowGrayUniformityPromoteRange.Location = new System.Drawing.Point(576, 55);
			this.label_LowGrayUniformityPromoteRange.Name = "label_LowGrayUniformityPromoteRange";
			this.label_LowGrayUniformityPromoteRange.Size = new System.Drawing.Size(47, 12);
			this.label_LowGrayUniformityPromoteRange.TabIndex = 445;
			this.label_LowGrayUniformityPromoteRange.Text = "（0~3）";
			// 
			// label_DataExportSetting
			// 
			this.label_DataExportSetting.AutoEllipsis = true;
			this.label_DataExportSetting.Location = new System.Drawing.Point(19, 541);
			this.label_DataExportSetting.Name = "label_DataExportSetting";
			this.label_DataExportSetting.Size = new System.Drawing.Size(127, 23);
			this.label_DataExportSetting.TabIndex = 357;
			this.label_DataExportSetting.Text = "数据输出：";
			this.label_DataExportSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_PerDriverTimeSetting
			// 
			this.label_PerDriverTimeSetting.AutoEllipsis = true;
			this.label_PerDriverTimeSetting.Location = new System.Drawing.Point(19, 246);
			this.label_PerDriverTimeSetting.Name = "label_PerDriverTimeSetting";
			this.label_PerDriverTimeSetting.Size = new System.Drawing.Size(127, 23);
			this.label_PerDriverTimeSetting.TabIndex = 357;
			this.label_PerDriverTimeSetting.Text = "预驱动时长：";
			this.label_PerDriverTimeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_BDynamicEnergyConservation
			// 
			this.checkBox_BDynamicEnergyConservation.AutoEllipsis = true;
			this.checkBox_BDynamicEnergyConservation.Location = new System.Drawing.Point(502, 695);
			this.checkBox_BDynamicEnergyConservation.Name = "checkBox_BDynamicEnergyConservation";
			this.checkBox_BDynamicEnergyConservation.Size = new System.Drawing.Size(62, 23);
			this.checkBox_BDynamicEnergyConservation.TabIndex = 416;
			this.checkBox_BDynamicEnergyConservation.UseVisualStyleBackColor = true;
			// 
			// checkBox_GDynamicEnergyConservation
			// 
			this.checkBox_GDynamicEnergyConservation.AutoEllipsis = true;
			this.checkBox_GDynamicEnergyConservation.Location = new System.Drawing.Point(336, 695);
			this.checkBox_GDynamicEnergyConservation.Name = "checkBox_GDynamicEnergyConservation";
			this.checkBox_GDynamicEnergyConservation.Size = new System.Drawing.Size(62, 23);
			this.checkBox_GDynamicEnergyConservation.TabIndex = 415;
			this.checkBox_GDynamicEnergyConservation.UseVisualStyleBackColor = true;
			// 
			// label_SetConstantCurrent
			// 
			this.label_SetConstantCurrent.AutoEllipsis = true;
			this.label_SetConstantCurrent.Location = new System.Drawing.Point(19, 646);
			this.label_SetConstantCurrent.Name = "label_SetConstantCurrent";
			this.label_SetConstantCurrent.Size = new System.Drawing.Size(127, 23);
			this.label_SetConstantCurrent.TabIndex = 357;
			this.label_SetConstantCurrent.Text = "恒流拐点：";
			this.label_SetConstantCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_RDynamicEnergyConservation
			// 
			this.checkBox_RDynamicEnergyConservation.AutoEllipsis = true;
			this.checkBox_RDynamicEnergyConservation.Location = new System.Drawing.Point(188, 695);
			this.checkBox_RDynamicEnergyConservation.Name = "checkBox_RDynamicEnergyConservation";
			this.checkBox_RDynamicEnergyConservation.Size = new System.Drawing.Size(62, 23);
			this.checkBox_RDynamicEnergyConservation.TabIndex = 414;
			this.checkBox_RDynamicEnergyConservation.UseVisualStyleBackColor = true;
			// 
			// label_DynamicEnergySaving
			// 
			this.label_DynamicEnergySaving.AutoEllipsis = true;
			this.label_DynamicEnergySaving.Location = new System.Drawing.Point(19, 695);
			this.label_DynamicEnergySaving.Name = "label_DynamicEnergySaving";
			this.label_DynamicEnergySaving.Size = new System.Drawing.Size(127, 23);
			this.label_DynamicEnergySaving.TabIndex = 413;
			this.label_DynamicEnergySaving.Text = "动态节能:";
			this.label_DynamicEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_CurrentLowCompsention
			// 
			this.label_CurrentLowCompsention.AutoEllipsis = true;
			this.label_CurrentLowCompsention.Location = new System.Drawing.Point(19, 620);
			this.label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
			this.label_CurrentLowCompsention.Size = new System.Drawing.Size(127, 23);
			this.label_CurrentLowCompsention.TabIndex = 357;
			this.label_CurrentLowCompsention.Text = "电流档位：";
			this.label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_OpenSpeed
			// 
			this.label_OpenSpeed.AutoEllipsis = true;
			this.label_OpenSpeed.Location = new System.Drawing.Point(19, 594);
			this.label_OpenSpeed.Name = "label_OpenSpeed";
			this.label_OpenSpeed.Size = new System.Drawing.Size(127, 23);
			this.label_OpenSpeed.TabIndex = 357;
			this.label_OpenSpeed.Text = "打开速度：";
			this.label_OpenSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_OpenTestPointAdjust
			// 
			this.label_OpenTestPointAdjust.AutoEllipsis = true;
			this.label_OpenTestPointAdjust.Location = new System.Drawing.Point(19, 487);
			this.label_OpenTestPointAdjust.Name = "label_OpenTestPointAdjust";
			this.label_OpenTestPointAdjust.Size = new System.Drawing.Size(127, 23);
			this.label_OpenTestPointAdjust.TabIndex = 357;
			this.label_OpenTestPointAdjust.Text = "开路检测点调整：";
			this.label_OpenTestPointAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_LineBlankStrength
			// 
			this.label_LineBlankStrength.AutoEllipsis = true;
			this.label_LineBlankStrength.Location = new System.Drawing.Point(19, 165);
			this.label_LineBlankStrength.Name = "label_LineBlankStrength";
			this.label_LineBlankStrength.Size = new System.Drawing.Size(127, 23);
			this.label_LineBlankStrength.TabIndex = 357;
			this.label_LineBlankStrength.Text = "列消隐强度调整：";
			this.label_LineBlankStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_BLowGrayUniformityPromote
			// 
			this.numericUpDown_BLowGrayUniformityPromote.Location = new System.Drawing.Point(502, 50);
			this.numericUpDown_BLowGrayUniformityPromote.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_BLowGrayUniformityPromote.Name = "numericUpDown_BLowGrayUniformityPromote";
			this.numericUpDown_BLowGrayUniformityPromote.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_BLowGrayUniformityPromote.TabIndex = 356;
			this.numericUpDown_BLowGrayUniformityPromote.ValueChanged += new System.EventHandler(this.numericUpDown_BLowGrayUniformityPromote_ValueChanged);
			// 
			// numericUpDown_GLowGrayUniformityPromote
			// 
			this.numericUpDown_GLowGrayUniformityPromote.Location = new System.Drawing.Point(336, 50);
			this.numericUpDown_GLowGrayUniformityPromote.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_GLowGrayUniformityPromote.Name = "numericUpDown_GLowGrayUniformityPromote";
			this.numericUpDown_GLowGrayUniformityPromote.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_GLowGrayUniformityPromote.TabIndex = 355;
			this.numericUpDown_GLowGrayUniformityPromote.ValueChanged += new System.EventHandler(this.numericUpDown_GLowGrayUniformityPromote_ValueChanged);
			// 
			// numericUpDown_RLowGrayUniformityPromote
			// 
			this.numericUpDown_RLowGrayUniformityPromote.Location = new System.Drawing.Point(188, 50);
			this.numericUpDown_RLowGrayUniformityPromote.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_RLowGrayUniformityPromote.Name = "numericUpDown_RLowGrayUniformityPromote";
			this.numericUpDown_RLowGrayUniformityPromote.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_RLowGrayUniformityPromote.TabIndex = 354;
			this.numericUpDown_RLowGrayUniformityPromote.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayUniformityPromote_ValueChanged);
			// 
			// label_LowAshEnhanceUniformity
			// 
			this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
			this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(19, 50);
			this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
			this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
			this.label_LowAshEnhanceUniformity.TabIndex = 279;
			this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升：";
			this.label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uC_ChipCurrentGain1
			// 
			this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
			this.uC_ChipCurrentGain1.LanguageFileName = "";
			this.uC_ChipCurrentGain1.LanguageTable = null;
			this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(11, 393);
			this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
			this.uC_ChipCurrentGain1.ProxyLangName = "";
			this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
			this.uC_ChipCurrentGain1.TabIndex = 214;
			// 
			// UC_CFD455CExtend
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.panel_Expert);
			this.Controls.Add(this.panel_Normal);
			this.Controls.Add(this.crystalButton_setDefineValue);
			this.Controls.Add(this.crystalButton_Advances);
			this.Controls.Add(this.crystalButton_Send);
			this.Controls.Add(this.uC_ChipCurrentGain1);
			this.Name = "UC_CFD455CExtend";
			this.Size = new System.Drawing.Size(1330, 593);
			this.Load += new System.EventHandler(this.UC_CFD455CExtend_Load);
			this.panel_Expert.ResumeLayout(false);
			this.panel_Normal.ResumeLayout(false);
			this.panel_Normal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWakeUpSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWakeUpSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWakeUpSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingRangeAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingStrengthAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingRangeAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingStrengthAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingRangeAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingStrengthAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayScatterMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayScatterMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayScatterMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenCheckPointAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPreDriverMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPreDriverDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnBlankingDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnBlankingStrengthAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenCheckPointAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPreDriverMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenCheckPointAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPreDriverDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPreDriverMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPreDriverDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnBlankingDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnBlankingDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnBlankingStrengthAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnBlankingStrengthAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayUniformityPromote)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayUniformityPromote)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayUniformityPromote)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Hosts the five register-group editors. The designer places it at x=700, and Load moves
		/// it over panel_Normal.
		/// </summary>
		private System.Windows.Forms.Panel panel_Expert;
		private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg4;
		/// <summary>
		/// ChipExtRegN shows group N: its bytes come from the matching Get group method and are
		/// parsed back with the matching From group method, and its name is StrRegList entry N-1.
		/// </summary>
		private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg1;
		private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg2;
		private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg3;
		/// <summary>
		/// Wired to crystalButton_setDefaultValue_Click, which asks for confirmation before
		/// resetting the register defaults.
		/// </summary>
		private Nova.Control.CrystalButton crystalButton_setDefineValue;
		/// <summary>
		/// Toggles between the panels. Its text is set by EnabledControl and by its own TextChanged
		/// handler.
		/// </summary>
		private Nova.Control.CrystalButton crystalButton_Advances;
		/// <summary>
		/// Runs SaveDataParam and then writes the five groups to the hardware.
		/// </summary>
		private Nova.Control.CrystalButton crystalButton_Send;
		private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg5;
		/// <summary>
		/// Scrolls, because its controls extend down to y=721 within a height of 379.
		/// </summary>
		private System.Windows.Forms.Panel panel_Normal;
		private System.Windows.Forms.Label label_LowGrayUniformityPromoteRange;
		private System.Windows.Forms.CheckBox checkBox_BDynamicEnergyConservation;
		private System.Windows.Forms.CheckBox checkBox_GDynamicEnergyConservation;
		private System.Windows.Forms.CheckBox checkBox_RDynamicEnergyConservation;
		private System.Windows.Forms.Label label_DynamicEnergySaving;
		private System.Windows.Forms.Label label_LineBlankStrength;
		/// <summary>
		/// Low-gray uniformity boxes, limited to 0 to 3.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayUniformityPromote;
		private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayUniformityPromote;
		private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayUniformityPromote;
		private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
		/// <summary>
		/// Added to the control itself rather than to either panel. GetOrdinaryFromUI reads its
		/// three gains, and InitCurrentGain and UpdateOrdinaryUI set them.
		/// </summary>
		private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
		/// <summary>
		/// Column blanking strength accepts 0 to 7.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_BColumnBlankingStrengthAdjust;
		private System.Windows.Forms.NumericUpDown numericUpDown_GColumnBlankingStrengthAdjust;
		private System.Windows.Forms.NumericUpDown numericUpDown_RColumnBlankingStrengthAdjust;
		private System.Windows.Forms.Label label_ColumnBlankingStrengthAdjustRange;
		private System.Windows.Forms.Label label_CouplingStrengthAdjust;
		private System.Windows.Forms.Label label_OpenTestPointAdjust;
		private System.Windows.Forms.Label label_PreDriverDurationRange;
		private System.Windows.Forms.Label label_LowGrayCompensationStrengthRange;
		/// <summary>
		/// Pre-driver duration accepts 0 to 3.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_BPreDriverDuration;
		/// <summary>
		/// Low-gray compensation strength accepts 0 to 31, the widest range among the numeric
		/// boxes.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationStrength;
		private System.Windows.Forms.NumericUpDown numericUpDown_GPreDriverDuration;
		private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationStrength;
		private System.Windows.Forms.NumericUpDown numericUpDown_RPreDriverDuration;
		private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationStrength;
		/// <summary>
		/// Hidden together with the scatter-mode boxes when the chip string is "C8455".
		/// </summary>
		private System.Windows.Forms.Label label_LowAshplay;
		private System.Windows.Forms.Label label_OpentestThresholdValue;
		private System.Windows.Forms.Label label_PerDriverTimeSetting;
		private System.Windows.Forms.Label label_PreDriverMode;
		private System.Windows.Forms.Label label_LineEliminationLength;
		private System.Windows.Forms.Label label_SetConstantCurrent;
		private System.Windows.Forms.Label label_WakeUpSet;
		private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
		private System.Windows.Forms.Label label_CurrentLowCompsention;
		private System.Windows.Forms.Label label_OpenSpeed;
		private System.Windows.Forms.Label label_ScanMode;
		private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
		private System.Windows.Forms.Label label_DataExportSetting;
		private System.Windows.Forms.CheckBox checkBox_BPreDriverEnable;
		private System.Windows.Forms.CheckBox checkBox_BCouplingOptimization;
		private System.Windows.Forms.CheckBox checkBox_GPreDriverEnable;
		private System.Windows.Forms.CheckBox checkBox_GCouplingOptimization;
		private System.Windows.Forms.CheckBox checkBox_RPreDriverEnable;
		private System.Windows.Forms.CheckBox checkBox_RCouplingOptimization;
		private System.Windows.Forms.Label label_PerDriverEnable;
		private System.Windows.Forms.Label label_CouplingOptimization;
		private System.Windows.Forms.CheckBox checkBox_BOpenDynamicCheck;
		private System.Windows.Forms.CheckBox checkBox_BOpenProtectEnable;
		private System.Windows.Forms.CheckBox checkBox_BColumnBlankingEnhanceMode;
		private System.Windows.Forms.CheckBox checkBox_GOpenDynamicCheck;
		private System.Windows.Forms.CheckBox checkBox_GOpenProtectEnable;
		private System.Windows.Forms.CheckBox checkBox_GColumnBlankingEnhanceMode;
		private System.Windows.Forms.CheckBox checkBox_ROpenDynamicCheck;
		private System.Windows.Forms.CheckBox checkBox_ROpenProtectEnable;
		private System.Windows.Forms.Label label_OpenDynamicTestEnable;
		private System.Windows.Forms.Label label_OpenProtectEnable;
		private System.Windows.Forms.CheckBox checkBox_RColumnBlankingEnhanceMode;
		private System.Windows.Forms.Label label_LineBlankEnhanceModeEn;
		private System.Windows.Forms.Label label_CouplingRangeAdjust;
		/// <summary>
		/// Lives in panel_Normal, so it can only be changed while the normal view is shown. Its
		/// CheckedChanged handler writes SoftReset and sends the register immediately.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox_OpenTestToZero;
		private Nova.Control.ComboBoxWithTooltip comboBox_BOpenCheckThresholdValue;
		/// <summary>
		/// Constant-current inflection boxes map voltages to codes that are not in list order. See
		/// InitConstantCurrentInflectionPoint.
		/// </summary>
		private Nova.Control.ComboBoxWithTooltip comboBox_BConstantCurrentInflectionPoint;
		/// <summary>
		/// Current-gear boxes hold codes 0 to 3, shown as 1 to 4.
		/// </summary>
		private Nova.Control.ComboBoxWithTooltip comboBox_BCurrentGear;
		private Nova.Control.ComboBoxWithTooltip comboBox_BOpenSpeed;
		private Nova.Control.ComboBoxWithTooltip comboBox_BScanMode;
		private Nova.Control.ComboBoxWithTooltip comboBox_BCouplingOptimizationMode;
		private Nova.Control.ComboBoxWithTooltip comboBox_GOpenCheckThresholdValue;
		private Nova.Control.ComboBoxWithTooltip comboBox_ROpenCheckThresholdValue;
		private Nova.Control.ComboBoxWithTooltip comboBox_GConstantCurrentInflectionPoint;
		private Nova.Control.ComboBoxWithTooltip comboBox_RConstantCurrentInflectionPoint;
		private Nova.Control.ComboBoxWithTooltip comboBox_GCurrentGear;
		private Nova.Control.ComboBoxWithTooltip comboBox_RCurrentGear;
		private Nova.Control.ComboBoxWithTooltip comboBox_GOpenSpeed;
		private Nova.Control.ComboBoxWithTooltip comboBox_ROpenSpeed;
		private Nova.Control.ComboBoxWithTooltip comboBox_GScanMode;
		private Nova.Control.ComboBoxWithTooltip comboBox_RScanMode;
		private Nova.Control.ComboBoxWithTooltip comboBox_GCouplingOptimizationMode;
		private Nova.Control.ComboBoxWithTooltip comboBox_RCouplingOptimizationMode;
		/// <summary>
		/// Label of the Delay0 row. SetVisible hides it together with the three Delay combos.
		/// </summary>
		private System.Windows.Forms.Label label_Delay;
		/// <summary>
		/// Pre-driver mode accepts only 0 or 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_BPreDriverMode;
		private System.Windows.Forms.NumericUpDown numericUpDown_GPreDriverMode;
		private System.Windows.Forms.NumericUpDown numericUpDown_RPreDriverMode;
		private Nova.Control.ComboBoxWithTooltip comboBox_BDataOutput;
		private Nova.Control.ComboBoxWithTooltip comboBox_BDelay;
		/// <summary>
		/// Wake-up setting accepts only 0 or 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_GWakeUpSetting;
		private System.Windows.Forms.NumericUpDown numericUpDown_RWakeUpSetting;
		private System.Windows.Forms.NumericUpDown numericUpDown_BWakeUpSetting;
		private System.Windows.Forms.Label label_WakeUpSettingRange;
		private Nova.Control.ComboBoxWithTooltip comboBox_RDataOutput;
		/// <summary>
		/// Coupling strength accepts 0 to 3.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingStrengthAdjust;
		private Nova.Control.ComboBoxWithTooltip comboBox_GDataOutput;
		private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingStrengthAdjust;
		private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingStrengthAdjust;
		private System.Windows.Forms.Label label_CouplingStrengthAdjustRange;
		/// <summary>
		/// Low-gray scatter mode accepts 0 or 1, and is neither read nor written for "C8455".
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayScatterMode;
		private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayScatterMode;
		private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayScatterMode;
		private System.Windows.Forms.Label label_LowGrayScatterModeRange;
		/// <summary>
		/// Delay combos hold the sixteen codes from InitDelay0.
		/// </summary>
		private Nova.Control.ComboBoxWithTooltip comboBox_GDelay;
		private Nova.Control.ComboBoxWithTooltip comboBox_RDelay;
		private System.Windows.Forms.Label label_OpenCheckPointAdjustRange;
		/// <summary>
		/// Open-check point adjust accepts 0 or 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_BOpenCheckPointAdjust;
		/// <summary>
		/// Column blanking duration accepts 0 or 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_BColumnBlankingDuration;
		private System.Windows.Forms.NumericUpDown numericUpDown_GOpenCheckPointAdjust;
		private System.Windows.Forms.NumericUpDown numericUpDown_ROpenCheckPointAdjust;
		private System.Windows.Forms.NumericUpDown numericUpDown_GColumnBlankingDuration;
		private System.Windows.Forms.NumericUpDown numericUpDown_RColumnBlankingDuration;
		/// <summary>
		/// Coupling range accepts 0 to 3.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingRangeAdjust;
		private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingRangeAdjust;
		private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingRangeAdjust;
		private System.Windows.Forms.Label label_CouplingRangeAdjustRange;
		private System.Windows.Forms.Label label_PreDriverModeRange;
		private System.Windows.Forms.Label label_ColumnBlankingDurationRange;
		/// <summary>
		/// Column headers for R, G and B. Every per-channel control sits under one of them, at x
		/// values of 188, 336 or 502.
		/// </summary>
		private System.Windows.Forms.Label label_RedProp;
		private System.Windows.Forms.Label label_GreenProp;
		private System.Windows.Forms.Label label_BlueProp;

		#endregion
	}
}
