/*
 * Builds the chip information for one chip id by reading its base properties from MLCore for a
 * chip that need not be active. The given id sets the type, name, calculator and capability, while
 * every infos_base lookup uses the id returned by ChipDomainChipGroups.GetActualId.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
	public class ChipDomainChipInfo : ChipInfoBase
	{
		public ChipDomainChipInfo(int chipId)
		{
			ChipType = (ChipType)chipId;
			string name;
			MLCore.GetChipName(chipId, out name);
			ChipName = name;
			int actualId = ChipDomainChipGroups.GetActualId(chipId);
			IsPWMChip = MLCore.GetNotActiveChipPropertyValue<bool>(actualId, "infos_base/IsPWMChip");
			ChannelNumPerChip = MLCore.GetNotActiveChipPropertyValue<byte>(actualId, "infos_base/ChannelNumPerChip");
			ChipEffectiveType result;
			// EffectiveType is read as a byte, turned into text and parsed into the enum; if
			// parsing fails, result keeps its default value.
			Enum.TryParse(MLCore.GetNotActiveChipPropertyValue<byte>(actualId, "infos_base/EffectiveType").ToString(), out result);
			byte grayBit = MLCore.GetNotActiveChipPropertyValue<byte>(actualId, "infos_base/GrayBit");
			bool isGrayBitEnable = MLCore.GetNotActiveChipPropertyValue<bool>(actualId, "infos_base/IsGrayBitEnable");
			ChipType name2 = new ChipType(actualId);
			// ChipTypeValue is fixed at byte.MaxValue, while the other fields come from the
			// infos_base lookups above.
			HighOrLowEffective = new ChipHighOrLowEffectiveInfo
			{
				ChipTypeValue = byte.MaxValue,
				EffectiveType = result,
				GrayBit = grayBit,
				IsGrayBitEnable = isGrayBitEnable,
				Name = name2
			};
			IsPWMAndHavePartNum = MLCore.GetNotActiveChipPropertyValue<bool>(actualId, "infos_base/IsPWMAndHavePartNum");
			DriverFunction = MLCore.GetNotActiveChipPropertyValue<byte>(actualId, "infos_base/DriverFunction");
			IsSupport5042GrayEnhanced = MLCore.GetNotActiveChipPropertyValue<bool>(actualId, "infos_base/IsSupport5042GrayEnhanced");
			IsNoCurrentGainButConfig = false;
			IsSupportChipAutoRefreshRate = MLCore.GetNotActiveChipPropertyValue<bool>(actualId, "infos_base/IsSupportChipAutoFreshRate");
			IsNeedConfigureRegister = false;
			// The calculator and capability are built from the given chip id, not from the actual
			// id.
			CommonCaculator = new ChipDomainCaculator(chipId);
			ScanBdCap = new ChipDomainNewCapability(chipId);
		}

		public override byte ChipLibVersion => 0;

		/// <summary>
		/// Scan types whose integer value is 1 to 32 inclusive are accepted; 0 or 33 return false.
		/// </summary>
		public override bool IsSupportScanType(ScanType scanType)
		{
			int num = (int)scanType;
			if (1 <= num && num <= 32)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Manual refresh rate adjustment is refused for every scan type.
		/// </summary>
		public override bool CanManualAdjustRefreshRate(ScanType scanType)
		{
			return false;
		}
    }
}
