/*
 * Defines five ML command objects, each with a fixed Name string and an Execute(params object[])
 * entry point that returns either a result or null. Two commands answer queries: one reports
 * manual refresh-rate adjustment as allowed, and the other maps the scan board's sub-field count
 * to grey-clock counts. The rest act on shared state held in MLCore: they recompute capability
 * when both scan-board and sender properties exist, rebuild the capability controls, save the
 * clock combo boxes and decode control into the chip properties, or refresh the 18-bit UI.
 */
using System.Windows.Forms;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using RalsaTia.Common;
using Nova.Control;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.ChipToolChainML.Commands.ML
{
	// 判断芯片是否能手动调节刷新率        
	public class MLCmdCanManualAdjustRefreshRate : IChipDomainMLCommand
	{
		#region public Properties

		/// <summary>
		/// 命令名称
		/// </summary>
		public string Name { get { return "CanManualAdjustRefreshRate"; } }

		#endregion public Properties

		#region public methods

		public object Execute(params object[] parameters)
		{
			// The cast requires parameters[0] to be a boxed ScanType, or an InvalidCastException
			// is thrown; the answer is true whatever the value is.
			ScanType type = (ScanType)parameters[0];

			return true;
		}
		#endregion public methods


	}


	public class MLCmdGetGclkInfoByPartNumPerRef : IChipDomainMLCommand
	{
		#region public Properties

		/// <summary>
		/// 命令名称
		/// </summary>
		public string Name { get { return "GetGclkInfoByPartNumPerRef"; } }

		#endregion public Properties

		#region public methods

		public object Execute(params object[] parameters)
		{
			// The `as` cast gives null for any other argument type, so the SubFields read below
			// needs a ScanBoardProperty here.
			ScanBoardProperty scanBoardProperty = parameters[0] as ScanBoardProperty;

			GclkNumPerScanCalcItem tmpItem = new GclkNumPerScanCalcItem();

			int fields = scanBoardProperty.SubFields;

			// Sub-fields pick a power-of-two block: 1 or fewer gives 1024, 2 gives 512, 3 or 4
			// give 256, and above 4 gives 128. For example, SubFields 3 yields 266 total, 256
			// valid and 256 bright. In every branch the total is the valid count plus 10.
			if (fields <= 1)
			{
				tmpItem.GclkNumPerScan = 1034;
				tmpItem.ValidGclkNumPerScan = 1024;
				tmpItem.BrightGclkNumPerScan = 1024;
			}
			else if (fields <= 2)
			{
				tmpItem.GclkNumPerScan = 522;
				tmpItem.ValidGclkNumPerScan = 512;
				tmpItem.BrightGclkNumPerScan = 512;
			}
			else if (fields <= 4)
			{
				tmpItem.GclkNumPerScan = 266;
				tmpItem.ValidGclkNumPerScan = 256;
				tmpItem.BrightGclkNumPerScan = 256;
			}
			else
			{
				tmpItem.GclkNumPerScan = 138;
				tmpItem.ValidGclkNumPerScan = 128;
				tmpItem.BrightGclkNumPerScan = 128;
			}

			return tmpItem;
		}

		#endregion public methods
	}

	public class MLCmdUpdateCap : IChipDomainMLCommand
	{

		#region public Properties

		/// <summary>
		/// 命令名称
		/// </summary>
		public string Name { get { return "UpdateCap"; } }

		#endregion public Properties

		#region public methods

		public object Execute(params object[] parameters)
		{
			// Without both the scan-board and the sender properties no update runs; null is
			// returned on both paths.
			if (MLCore.MLScanBoardProperty == null || MLCore.CurrentSenderProperty == null)
			{
				return null;
			}

			CapabilityDriverChipMethods.UpdateCapability();

			return null;
		}

		#endregion public methods
	}

	/// <summary>
	/// 用于调整刷新率功能
	/// </summary>
	public class MLCmdUpdateCapParameter : IChipDomainMLCommand
	{
		#region public Properties

		/// <summary>
		/// 命令名称
		/// </summary>
		public string Name { get { return "UpdateCapParameter"; } }

		#endregion public Properties

		#region public methods

		public object Execute(params object[] parameters)
		{
			// Only rebuilds the capability controls through UIInitializer; it reads no parameters
			// and always returns null.
			UIInitializer.InitCapControl();

			return null;
		}

		#endregion public methods
	}

	/// <summary>
	/// 用于保存刷新率调整值的功能
	/// </summary>
	public class MLCmdSaveCapParameter : IChipDomainMLCommand
	{
		#region public Properties

		/// <summary>
		/// 命令名称
		/// </summary>
		public string Name { get { return "SaveCapParameter"; } }

		#endregion public Properties

		#region public methods

		public object Execute(params object[] parameters)
		{
			#region 判空操作
			// Only the shift-clock box is checked; when it is absent nothing is saved. The phase,
			// occupy, part-number and decode controls are fetched afterwards without their own
			// null checks.
			if (MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_ShiftClock") == null)
			{
				return null;
			}
			#endregion

			#region 赋值给芯片属性域
			ComboBox comboBox_ShiftClock = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_ShiftClock");
			ComboBox comboBox_Phase = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_Phase");
			ComboBox comboBox_Occupy = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_Occupy");
			ComboBox comboBox_PartNumPerRef = MLCore.GetControl<ComboBox>("container_capparams", "comboBox_partNumPerRef");
			UC_CapabilityDecode capabilityDecode = MLCore.GetControl<UC_CapabilityDecode>("container_capabilitydecode", "control_CapabilityDecode");
			DclkUIMethods.SaveShiftClock(comboBox_ShiftClock);
			DclkUIMethods.SaveOccupy(comboBox_Occupy);
			DclkUIMethods.SavePhase(comboBox_Phase);
			capabilityDecode.SaveParameter();
			#endregion

			return null;
		}

		#endregion public methods
	}

	public class MLCmdUpdate18BitUI : IChipDomainMLCommand
	{

		#region public Properties

		/// <summary>
		/// 命令名称
		/// </summary>
		public string Name { get { return "Update18BitUI"; } }

		#endregion public Properties

		#region public methods

		public object Execute(params object[] parameters)
		{
			// Delegates the 18-bit UI refresh entirely to CapabilityDriverChipMethods and returns
			// null.
			CapabilityDriverChipMethods.Update18BitUI();

			return null;
		}

		#endregion public methods
	}

}
