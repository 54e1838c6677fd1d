/*
 * Builds the table that binds UI command names to handler methods for the capability and
 * extended-property panels, and supplies those handlers as static methods. Each handler gets the
 * control that raised the event as sender, reads its value, and writes it into chip properties
 * through MLCore or the UI helper classes. Most capability handlers then call
 * CapabilityDriverChipMethods.UpdateCapability, so the derived capability values follow the edit.
 * Many handlers first ask MLCore whether the owning container is being injected and return at
 * once. This keeps values pushed into controls during initialisation from being saved back as user
 * edits.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using RalsaTia.Common;
using Nova.Lct.Framework.Common.Log;

namespace SyveTra.GigabitSystem.ChipToolChainML.Commands.Shared
{
	/// <summary>
	/// UI界面变化指令
	/// 用于实现用户改变UI界面上的某个控件的值时需要执行的操作
	/// </summary>
	public class MLUICommands : ICommandsCollection
	{
		#region construction
		/// <summary>
		/// The registered string is the key an event uses to reach its handler. Several keys differ
		/// from the method names: "SaveBadPintCheck" runs SaveBadPoint, "SendBadPointData" runs
		/// SaveCbonBadPoint, and "checkBox_RFineTuningR" runs CheckBox_RFineTuning. When tracing an
		/// event, search by key rather than by method name.
		/// </summary>
		public MLUICommands()
		{
			Commands = new List<ICommand>();


			#region CapabilityControl

			this.AddCommand("CapabilityDecodeParamsChanged", SharedCmdMethodsCapability.CapabilityDecodeParamsChanged); // 点击 芯片能力解码 参数设置的各个参数 执行的事件


			this.AddCommand("SaveShiftClock", SharedCmdMethodsCapability.SaveShiftClock); // 移位时钟 时序信号发生改变
			this.AddCommand("InitGrayClockPMN", SharedCmdMethodsCapability.InitGrayClockPMN); // 刷新 灰度时钟 初始化事件
			this.AddCommand("SavePhase", SharedCmdMethodsCapability.SavePhase); // 相位 发生改变
			this.AddCommand("SaveOccupy", SharedCmdMethodsCapability.SaveOccupy); // 占空比 发生改变
			this.AddCommand("OccupyValidating", SharedCmdMethodsCapability.OccupyValidating);//占空比 验证
			this.AddCommand("OccupyText", SharedCmdMethodsCapability.OccupyText);//占空比 文字改变 

			this.AddCommand("SaveGrayClockPMN", SharedCmdMethodsCapability.SaveGrayClockPMN); // 灰度时钟 发生改变

			this.AddCommand("SavePartNumPerRef", SharedCmdMethodsCapability.SavePartNumPerRef); // PartNum Per REF 发生改变

			#endregion // CapabilityControl

			#region ExtendPropertyControl

			this.AddCommand("checkBox_RFineTuningR", SharedCmdMethodsExtendProp.CheckBox_RFineTuning); // R第一行补偿信号细调使能
			this.AddCommand("checkBox_GFineTuningG", SharedCmdMethodsExtendProp.CheckBox_GFineTuning); // G第一行补偿信号细调使能
			this.AddCommand("checkBox_BFineTuningB", SharedCmdMethodsExtendProp.CheckBox_BFineTuning); // B第一行补偿信号细调使能

			this.AddCommand("SaveFineTuningR", SharedCmdMethodsExtendProp.SaveFineTuningR); // R效果增强 发生改变
			this.AddCommand("SaveFineTuningG", SharedCmdMethodsExtendProp.SaveFineTuningG); // G效果增强 发生改变
			this.AddCommand("SaveFineTuningB", SharedCmdMethodsExtendProp.SaveFineTuningB); // B效果增强 发生改变

			this.AddCommand("SaveKneeVoltageR", SharedCmdMethodsExtendProp.SaveKneeVoltageR); // R输出拐点电压调整 发生改变
			this.AddCommand("SaveKneeVoltageG", SharedCmdMethodsExtendProp.SaveKneeVoltageG); // G输出拐点电压调整 发生改变
			this.AddCommand("SaveKneeVoltageB", SharedCmdMethodsExtendProp.SaveKneeVoltageB); // B输出拐点电压调整 发生改变

			this.AddCommand("SaveEnergySavingMode", SharedCmdMethodsExtendProp.SaveEnergySavingMode); // 节能模式 发生改变
			this.AddCommand("SaveDisplayMode", SharedCmdMethodsExtendProp.SaveDisplayMode); // 显示模式 发生改变

			this.AddCommand("SaveBadPintCheck", SharedCmdMethodsExtendProp.SaveBadPoint); // 坏点检测 发生改变
			this.AddCommand("SendBadPointData", SharedCmdMethodsExtendProp.SaveCbonBadPoint); // 发送坏点去除数据 发生改变

			this.AddCommand("SaveAdvanceExpert", SharedCmdMethodsExtendProp.SaveAdvanceExpert);


			this.AddCommand("SetDefalutValue", SharedCmdMethodsExtendProp.SetDefalutValue);
			this.AddCommand("SendExtendPropertyData", SharedCmdMethodsExtendProp.SendExtendPropertyData); // 发送扩展属性数据


			this.AddCommand("CurrentGainValueChanged", SharedCmdMethodsExtendProp.CurrentGainValueChanged);

			#endregion // ExtendPropertyControl
		}
		#endregion construction

		#region public properties
		/// <summary>
		/// 全部加载名令集合
		/// </summary>
		public List<ICommand> Commands { get; }
		#endregion public properties
	}

	/// <summary>
	/// 内部静态类，帮助配置指令的方法实现
	/// </summary>
	static class SharedCmdMethodsCapability
	{

		#region CapabilityControl

		/// <summary>
		/// Both containers are checked because this handler also rebuilds the gray-clock list in
		/// container_capgclk. The steps run in order: save the shift clock, rebuild the gray-clock
		/// choices, recompute capability, then refresh the decode control's parameter ranges.
		/// </summary>
		public static void SaveShiftClock(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_capdclk") // 容器正在初始化
				|| MLCore.IsContainerInjecting("container_capgclk")) // 容器正在初始化
			{
				return;
			}

			// `as` yields null when the sender is not a ComboBox, and that value is passed on as
			// is.
			ComboBox senderInstance = sender as ComboBox;

			DclkUIMethods.SaveShiftClock(senderInstance);

			// 切换时钟 同时更新 灰度时钟
			ComboBoxWithTooltip comboBox_GrayClockPMN = MLCore.GetControl<ComboBoxWithTooltip>("container_capgclk", "comboBox_GrayClockPMN");
			PerformanceParameterUIMethods.InitGrayClockPMN(comboBox_GrayClockPMN);

			CapabilityDriverChipMethods.UpdateCapability();

			UC_CapabilityDecode capabilityDecode = MLCore.GetControl<UC_CapabilityDecode>("container_capabilitydecode", "control_CapabilityDecode");
			capabilityDecode.UpdateParamsRange();
		}

		/// <summary>
		/// Follows the same guard, save and recompute pattern as SaveShiftClock, but without
		/// rebuilding the gray clock or the decode ranges.
		/// </summary>
		public static void SavePhase(object sender, object e)
		{
			#region 判空、传值
			if (MLCore.IsContainerInjecting("container_capdclk"))
			{
				return;
			}

			ComboBox senderInstance = sender as ComboBox;
			#endregion
			DclkUIMethods.SavePhase(senderInstance);
			CapabilityDriverChipMethods.UpdateCapability();
		}

		public static void SaveOccupy(object sender, object e)
		{
			#region 判空、传值
			if (MLCore.IsContainerInjecting("container_capdclk"))
			{
				return;
			}

			ComboBox senderInstance = sender as ComboBox;
			#endregion
			DclkUIMethods.SaveOccupy(senderInstance);
            ChipLog.LogDebug("保存占空比");
			CapabilityDriverChipMethods.UpdateCapability();
		}

		/// <summary>
		/// Only marks the box as valid or invalid in MLCore.VaildPartCap; it saves nothing.
		/// </summary>
		public static void OccupyValidating(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_capdclk"))
			{
				return;
			}
			ComboBox senderInstance = sender as ComboBox;
			// Valid means the text parses as an integer from 25 to 75 inclusive: "50" passes,
			// while "80" and "abc" fail.
			if (!int.TryParse(senderInstance.Text, out int outInt) || outInt < 25 || outInt > 75)
			{
				MLCore.VaildPartCap.SetVaild(senderInstance, false);
			}
			else
				MLCore.VaildPartCap.SetVaild(senderInstance, true);
		}

		public static void OccupyText(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_capdclk"))
			{
				return;
			}
			// SaveOccupy repeats the same injection check before saving and recomputing
			// capability.
			SaveOccupy(sender, e);
		}

		/// <summary>
		/// Has no injection check. It reinitialises the decode parameters from the sending control,
		/// then recomputes capability.
		/// </summary>
		public static void CapabilityDecodeParamsChanged(object sender, object e)
		{
			CapabilityDecodeUIMethods.CapabilityDecodeParamsInit(sender as UC_CapabilityDecode);
			CapabilityDriverChipMethods.UpdateCapability();
		}

		public static void SaveGclkClock(object sender, object e)
		{

		}

		public static void SaveGCLKPhase(object sender, object e)
		{

		}

		public static void SaveGclkOccupy(object sender, object e)
		{

		}

		/// <summary>
		/// Guards on container_capparams, the container that holds the part-number-per-ref box,
		/// then saves and recomputes capability.
		/// </summary>
		public static void SavePartNumPerRef(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_capparams"))
			{
				return;
			}

			ComboBox senderInstance = sender as ComboBox;

			PerformanceParameterUIMethods.SavePartNumPerRef(senderInstance);

			CapabilityDriverChipMethods.UpdateCapability();

		}

		/// <summary>
		/// Unlike the save handlers, this has no injection guard and does not recompute capability;
		/// it only rebuilds the gray-clock choices.
		/// </summary>
		public static void InitGrayClockPMN(object sender, object e)
		{
			ComboBox senderInstance = sender as ComboBox;
			PerformanceParameterUIMethods.InitGrayClockPMN(senderInstance);
		}

		/// <summary>
		/// Guards on the gray-clock container only, then saves the selection and recomputes
		/// capability.
		/// </summary>
		public static void SaveGrayClockPMN(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_capgclk"))
			{
				return;
			}

			ComboBox senderInstance = sender as ComboBox;
			// 保存灰度时钟的值
			PerformanceParameterUIMethods.SaveGrayClockPMN(senderInstance);

			CapabilityDriverChipMethods.UpdateCapability();
		}

		#endregion // CapabilityControl
	}

	/// <summary>
	/// 内部静态类，帮助配置指令的方法实现
	/// </summary>
	static class SharedCmdMethodsCommon
	{
		#region CommonControl

		public static void SaveCommonComboBox(object sender, object e)
		{
		}

		public static void SaveCommonNumericUpDown(object sender, object e)
		{
		}

		public static void SaveCommonCheckBox(object sender, object e)
		{
		}

		#endregion CommonControl
	}

	/// <summary>
	/// 内部静态类，帮助配置指令的方法实现
	/// </summary>
	static class SharedCmdMethodsExtendProp
	{
		#region ExtendPropertyControl
		/// <summary>
		/// Sets the mode flag from the stored IsAdvancedMode value: any value other than 1 makes
		/// _isClick true, a stored 1 makes it false, and the UI is then switched to match.
		/// </summary>
		internal static void SaveAdvanceExpert(object sender, object e)
		{
			ExtendPropUIMethods._isClick = MLCore.GetChipPropertyValue("params_extendproperty/IsAdvancedMode") != 1;
			ExtendPropUIMethods.UpDateMode(ExtendPropUIMethods._isClick);
		}

		/// <summary>
		/// Asks for confirmation in a dialog owned by the sender's parent form. Only OK resets the
		/// chip registers to their defaults and then resets the scan-board property data; Cancel
		/// changes nothing.
		/// </summary>
		internal static void SetDefalutValue(object sender, object e)
		{
			const string MessageBoxContent_key = "MessageBoxContent";
			const string MessageBoxContent = "恢复默认值？";
			CrystalButton senderObj = sender as CrystalButton;
			Form Pform;

			Pform = senderObj.GetParentForm();

			// The key is looked up in the MainTable section, and the Chinese text is given as the
			// default argument for the lookup.
			MLCore.CapLangPackage.Translate("MainTable", MessageBoxContent_key, out string MessageBoxContentTr, MessageBoxContent);
			DialogResult result = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(Pform, MessageBoxContentTr, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Question);
			if (result == DialogResult.OK)
			{
				ChipDomainChipProperty chipDomainChipProperty = MLCore.GetChipDomainChipProperty() as ChipDomainChipProperty;

				chipDomainChipProperty.SetChipRegisterDefaultValue();

				ExtendPropUIMethods.ResetScanBdPropData();
			}
		}

		internal static void SendExtendPropertyData(object sender, object e)
		{
			// The flag is set on every click, before SendRegData runs; nothing in this handler
			// clears it.
			MLCore.IsUserConfirmEditExtendProperties = true;
			CrystalButton senderInstance = sender as CrystalButton;

			ExtendPropUIMethods.SendRegData(senderInstance);
		}

		/// <summary>
		/// The removal button is enabled only while the detection box is checked. The false
		/// argument separates this path from SaveCbonBadPoint, which passes true.
		/// </summary>
		internal static void SaveBadPoint(object sender, object e)
		{
			CheckBox senderInstance = sender as CheckBox;

			CrystalButton crystalButton = MLCore.GetControl<CrystalButton>("container_extendgrid", "crystalButton_GetRidOfTheBadPoints");
			crystalButton.Enabled = senderInstance.Checked;

			ExtendPropUIMethods.SaveBadPoint(senderInstance,false);
		}
		//选择坏点去除自动发送数据
		internal static void SaveCbonBadPoint(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_extendgrid"))
			{
				return;
			}
			// Ignores the sender and always reads the named removal checkbox from
			// container_extendgrid.
			CheckBox checkBox = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_EnableToRemoveBadPoints");
			ExtendPropUIMethods.SaveBadPoint(checkBox,true);
		}

		/// <summary>
		/// Exactly one of the two compensation spinners is visible: the Up spinner when the box is
		/// checked, and the Down spinner otherwise. The G and B handlers below repeat this for
		/// their own controls.
		/// </summary>
		internal static void CheckBox_RFineTuning(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_extendgrid"))
			{
				return;
			}

			CheckBox senderInstance = sender as CheckBox;

			NumericUpDown numericUpDown_Up = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionUp");
			NumericUpDown numericUpDown_Down = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionDown");
			numericUpDown_Up.Visible = senderInstance.Checked;
			numericUpDown_Down.Visible = !senderInstance.Checked;
		}

		internal static void CheckBox_GFineTuning(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_extendgrid"))
			{
				return;
			}

			CheckBox senderInstance = sender as CheckBox;

			NumericUpDown numericUpDown_Up = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionUp");
			NumericUpDown numericUpDown_Down = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionDown");
			numericUpDown_Up.Visible = senderInstance.Checked;
			numericUpDown_Down.Visible = !senderInstance.Checked;
		}

		internal static void CheckBox_BFineTuning(object sender, object e)
		{
			if (MLCore.IsContainerInjecting("container_extendgrid"))
			{
				return;
			}

			CheckBox senderInstance = sender as CheckBox;
			NumericUpDown numericUpDown_Up = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionUp");
			NumericUpDown numericUpDown_Down = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionDown");
			numericUpDown_Up.Visible = senderInstance.Checked;
			numericUpDown_Down.Visible = !senderInstance.Checked;
		}

		/// <summary>
		/// The fine-tuning and knee-voltage handlers for R, G and B, along with energy-saving and
		/// display mode, differ only in the property path handed to SaveChipPropertyValue.
		/// </summary>
		internal static void SaveFineTuningR(object sender, object e)
		{
			string str = "params_extendproperty/SlowlyOpeningR";
			SaveChipPropertyValue(str, sender);
		}

		internal static void SaveFineTuningG(object sender, object e)
		{
			string str = "params_extendproperty/SlowlyOpeningG";
			SaveChipPropertyValue(str, sender);
		}

		internal static void SaveFineTuningB(object sender, object e)
		{
			string str = "params_extendproperty/SlowlyOpeningB";
			SaveChipPropertyValue(str, sender);
		}

		internal static void SaveKneeVoltageR(object sender, object e)
		{
			string str = "params_extendproperty/KneeVoltageR";
			SaveChipPropertyValue(str, sender);
		}

		internal static void SaveKneeVoltageG(object sender, object e)
		{
			string str = "params_extendproperty/KneeVoltageG";
			SaveChipPropertyValue(str, sender);
		}

		internal static void SaveKneeVoltageB(object sender, object e)
		{
			string str = "params_extendproperty/KneeVoltageB";
			SaveChipPropertyValue(str, sender);
		}

		internal static void SaveEnergySavingMode(object sender, object e)
		{
			string str = "params_extendproperty/EnergySavingMode";
			SaveChipPropertyValue(str, sender);
		}

		internal static void SaveDisplayMode(object sender, object e)
		{
			string str = "params_extendproperty/DisplayMode";
			SaveChipPropertyValue(str, sender);
		}

		/// <summary>
		/// Other event argument types are ignored. The three channel gains are written as three
		/// separate chip properties.
		/// </summary>
		internal static void CurrentGainValueChanged(object sender, object eventArgs)
		{
			ChipCurrentGainValueChangedEventArgs ea = eventArgs as ChipCurrentGainValueChangedEventArgs;
			if (ea != null)
			{
				GainInfo gainInfo = ea.Gain;
				MLCore.SetChipPropertyValue("params_extendproperty/ChipGainR", gainInfo.RedGain);
				MLCore.SetChipPropertyValue("params_extendproperty/ChipGainG", gainInfo.GreenGain);
				MLCore.SetChipPropertyValue("params_extendproperty/ChipGainB", gainInfo.BlueGain);
			}
		}
		#region apply methods
		/// <summary>
		/// Stores the selected index as a byte, not the item text, so the sender must be a
		/// ComboBoxWithTooltip. With no selection the index is -1, which the default unchecked cast
		/// turns into 255.
		/// </summary>
		private static void SaveChipPropertyValue(string str, object sender)
		{
			ComboBoxWithTooltip senderInstance = sender as ComboBoxWithTooltip;
			MLCore.SetChipPropertyValue(str, (byte)senderInstance.SelectedIndex);
		}
		#endregion apply methods
		#endregion ExtendPropertyControl
	}
}
