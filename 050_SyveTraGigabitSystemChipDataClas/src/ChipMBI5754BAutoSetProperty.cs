/*
 * Fills an LED scan board property with MBI5754B defaults during automatic setup. It is exported
 * through MEF as a ChipAutoSetFactoryBase, so the setup flow can select it by ChipType.
 * FillScanBdPropDefaultContent runs the base fill first, then overwrites the scan, gray and clock
 * fields, choosing group and shift counts by drive type. It also attaches a fresh extended chip
 * property whose red, green and blue channels mirror the gray depth, subfield count and scan type.
 * SetAutoStepPointDistributeScanBoardDefaultParam later reapplies the gray settings, reruns the
 * chip's scanner capability on the board property and mirrors the channels again, while the other
 * steps report fixed control heights or pass values through.
 */
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	[Export(typeof(ChipAutoSetFactoryBase))]
	public class ChipMBI5754BAutoSetProperty : ChipAutoSetFactoryBase
	{
		public override bool IsUseNewModule
		{
			get
			{
				return true;
			}
		}

		public override int GetScannerPropertyAccessorMinOE
		{
			get
			{
				return 0x16;
			}
		}

		/// <summary> 芯片类型 </summary>
		public override ChipType ChipType
		{
			get
			{
				return ChipType.Chip_MBI5754B;
			}
		}

		#region "芯片参数初始化"
		/// <summary>
		/// 功能描述 :  构造 <see cref="ChipMBI5754BAutoSetProperty"/> 实例化对象。
		/// </summary>       
		public ChipMBI5754BAutoSetProperty()
		{
		}

		/// <summary>
		/// 功能描述 : 自动设置填充屏电板属性默认参数
		/// </summary>
		public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
		{
			// The base fill runs first, so every field assigned below overrides whatever it set.
			this.FillScanBdPropBase(param, ref scanBdProp);
			ScreenDriveType driveType = param.ScrDriveType;
			scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_1_64;
			scanBdProp.PhysicalDataGroupNum = 2;
			scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
			scanBdProp.PointNumberPerDriver = 128;

			// All-in-one drive doubles the logical data groups to 32 instead of 16, and
			// RealPhysicalGroupNum then copies that value.
			if (driveType == ScreenDriveType.DriveAllInOne)
			{
				scanBdProp.LogicalDataGroupNum = 32;
			}
			else
			{
				scanBdProp.LogicalDataGroupNum = 16;
			}
			scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

			scanBdProp.GrayDepth = 13;
			scanBdProp.GrayMode = GrayModeType.CommonMode;
			scanBdProp.RefNumPerVs = 32;
			scanBdProp.BlankUnitNumPerScan = 20;
			scanBdProp.RowChangePoint = 3;
			scanBdProp.LineScanTime = 1;
			scanBdProp.GclkNumPerScan = 129;
			scanBdProp.LightTimeRatio = 100;
			// Shift units follow the same drive-type split, 960 for all-in-one against 320
			// otherwise, while LogicalShiftUnitNum below stays 320 in both cases.
			if (driveType == ScreenDriveType.DriveAllInOne)
			{
				scanBdProp.ShiftUnitNum = 960;
			}
			else
			{
				scanBdProp.ShiftUnitNum = 320;
			}

			scanBdProp.TotalUnitNum = 402;

			scanBdProp.LightTime = 2500;
			scanBdProp.DclkUnitCycle = 10;
			scanBdProp.DclkPhase = 2;
			scanBdProp.DclkHigh = 5;
			scanBdProp.GCLKRate = 6;
			scanBdProp.GCLKPhase = 5;
			scanBdProp.GCLKDuty = 5;

			scanBdProp.SubFields = 2;

			scanBdProp.DriverFucntion = 0x23;
			// The whole SubFieldPart array is zeroed before its first entry is written, so no
			// value from an earlier fill survives beyond index 0.
			Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
			scanBdProp.SubFieldPart[0] = 16;

			scanBdProp.TotalGclkUnitNumPerScan = 524;

			//以下键扩展参数
			scanBdProp.CtrlEndPoint = 20;
			scanBdProp.LowGrayCompensation = 0;
			scanBdProp.LogicalShiftUnitNum = 320;
			// Takes the GCLKRate assigned above, so it holds 6.
			scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;

			scanBdProp.LowAshCompensationOne5253 = 64;
			scanBdProp.LowAshCompensationTwo5253 = 64;
			scanBdProp.LowAshCompensationOne = 64;
			scanBdProp.LowAshCompensationTwo = 1;
			scanBdProp.RegCgfMode = 1;


			scanBdProp.RegGroupCnt = 16;

			scanBdProp.DrivedDclkModeContinuation = 1;//连续DCLK
			scanBdProp.DrivedDclkMode = 1;//DCLK连续数
			// Each call attaches a new extended property, replacing any earlier one on the board
			// property together with its register values.
			scanBdProp.ChipPropey = this.GetChipExtendProperty();

			// GetChipExtendProperty returns this type, so after the assignment above the cast
			// succeeds and the channels are filled.
			ChipMBI5754BRGBVExtendProperty redBase = scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty;
			if (redBase != null)
			{
				redBase.RedProperty.GrayDepth = scanBdProp.GrayDepth;
				redBase.GreenProperty.GrayDepth = scanBdProp.GrayDepth;
				redBase.BlueProperty.GrayDepth = scanBdProp.GrayDepth;
				// SubFields is narrowed to a byte for each channel's RefrashDouble;
				// ChipMBI5754BCaculator reads the red channel's RefrashDouble, and a value of 2
				// selects its branch for values other than 1.
				redBase.RedProperty.RefrashDouble = (byte)scanBdProp.SubFields;
				redBase.GreenProperty.RefrashDouble = (byte)scanBdProp.SubFields;
				redBase.BlueProperty.RefrashDouble = (byte)scanBdProp.SubFields;
				redBase.RedProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
				redBase.GreenProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
				redBase.BlueProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
			}
			return true;
		}
		#endregion

		#region "屏体组装"

		/// <summary>
		/// The data group, irregular group and RGB steps all report a fixed height of 64 and do not
		/// consult the parameter.
		/// </summary>
		public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
		{
			showHigh = 64;
			return true;
		}

		public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
		{
			showHigh = 64;
			return true;
		}

		public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
		{
			showHigh = 64;
			return true;
		}

		/// <summary>
		/// 功能描述 : 组装屏体扫描方式控件，设置num的高度
		/// </summary>
		public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
		{
			// The scan-type control gets a height of 1.
			showHigh = 1;
			return true;
		}

		/// <summary>
		/// 功能描述 : 是否支持当前设置的扫描方式
		/// </summary>
		public override bool IsSupportScanType(AutoSetParam param)
		{
			// The result depends only on whether the requested scan type is in the list
			// GetSupportScanType builds for the arguments 64 and 1.
			List<ScanType> scanTypeList = this.GetSupportScanType(64, 1);
			if (scanTypeList.Contains(param.ScanType))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 功能描述 :  根据扫描方式，填充屏电板相关参数
		/// </summary>
		public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
		{
			// A fresh info object is built only to read ChannelNumPerChip, which starts at 16; its
			// constructor also creates a scanner capability and a calculator.
			ChipMBI5754BInfo chipInfo = new ChipMBI5754BInfo();
			this.CalculateAfterScanCount(param, scanBdProp, chipInfo.ChannelNumPerChip);
			return true;
		}

		/// <summary>
		/// 功能描述 : 完成手动选择的扫描方式and自动的扫描方式时屏体数据填充
		/// </summary>
		public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
		{
			SmartSetMode tempSmartSetMode = param.SmartSetMode;			
			// Only the address extension is copied from the setup parameters in this step.
			scanBdProp.AddrExtend = param.AddrExtend;
			return true;
		}

		/// <summary>
		/// 功能描述 : 根据扫描方式填充参数列表，小于该行数，则捕获异常，必须通过计算得到合适的正确值
		/// </summary>
		public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
		{
			// The field rate is read before the gray fields are forced to depth 13, two subfields,
			// common mode and PWM, so the first capability pass uses the requested rate with these
			// values.
			float fieldRate = param.FieldRate;
			scanBdProp.GrayDepth = 13;
			scanBdProp.SubFields = 2;
			scanBdProp.GrayMode = GrayModeType.CommonMode;
			scanBdProp.GrayRealize = GrayRealizeType.PwmMode;
			// This pass rewrites RefNumPerVs, GclkNumPerScan, TotalUnitNum,
			// TotalGclkUnitNumPerScan and the transfer counters on scanBdProp, and leaves the
			// per-subfield unit budget readable from the capability.
			param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

			int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
			int shiftUnitNum = scanBdProp.ShiftUnitNum;
			// When the budget does not exceed the shift units, the capability runs again at a
			// fixed 60 Hz; that pass takes RefNumPerVs from the calculator's table, so the field
			// rate is what changes the result.
			if (totalUnitNumPerSubField <= shiftUnitNum)
			{
				scanBdProp.RefNumPerVs = 30;
				param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60.0f);
			}

			ChipMBI5754BRGBVExtendProperty redBase = scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty;
			if (redBase != null)
			{
				// Mirroring keeps each channel's gray depth, refresh count and scan type in line
				// with the values forced above.
				redBase.RedProperty.GrayDepth = scanBdProp.GrayDepth;
				redBase.GreenProperty.GrayDepth = scanBdProp.GrayDepth;
				redBase.BlueProperty.GrayDepth = scanBdProp.GrayDepth;
				redBase.RedProperty.RefrashDouble = (byte)scanBdProp.SubFields;
				redBase.GreenProperty.RefrashDouble = (byte)scanBdProp.SubFields;
				redBase.BlueProperty.RefrashDouble = (byte)scanBdProp.SubFields;
				redBase.RedProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
				redBase.GreenProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
				redBase.BlueProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
			}

			return true;
		}

		/// <summary>
		/// 功能描述 : 获取需要填充到参数列表中Num的数值
		/// </summary>
		public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
		{
			// Passes the requested table point count through unchanged.
			TotalPointInTable = param.TotalPointInTable;
			return true;
		}

		public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
		{
			// Nothing is filled for this step; it only reports success.
			return true;
		}

		public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
		{
			// Builds a one-entry command list in which the register at high address 0x0200 and low
			// address 0x0104 receives a single zero byte, followed by a 1000 ms delay.
			scanParamList = new List<ScanParamRegisterSendCmd>();
			RegisterAddress regAddress = new RegisterAddress()
			{
				HightAddress = 0x0200,
				LowAddress = 0x0104
			};
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = regAddress,  DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });
			return true;
		}

		/// <summary>
		/// 功能描述 : 获取芯片扩展属性
		/// </summary>
		private ChipBaseExtendPropey GetChipExtendProperty()
		{
			ChipMBI5754BRGBVExtendProperty rGBV = new ChipMBI5754BRGBVExtendProperty();
			rGBV.SetChipRegisterDefaultValue();
			// IsAdvancedMode is set after the register defaults are applied, so the returned
			// object carries true whatever the defaults assign.
			rGBV.IsAdvancedMode = true;
			return rGBV;
		}
		#endregion
	}
}
