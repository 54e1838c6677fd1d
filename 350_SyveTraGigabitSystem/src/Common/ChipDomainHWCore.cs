/*
 * Gives the chip-domain layer one access point for its data-support service: DataSP hands out the
 * installed provider when there is one, and otherwise a fallback object that answers every query
 * with a neutral value. Callers therefore never get a null provider. They must read null, false or
 * default(T) as "not supported" or "nothing here". The fallback is a single shared instance,
 * created on first use.
 */
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using System.Xml;

namespace SyveTra.GigabitSystem.Common
{
	public static class ChipDomainHWCore
	{
		/// <summary>
		/// The as-cast gives null both when DIPSupports is null and when it does not implement the
		/// interface, so both cases use the fallback. The property is evaluated on every read, so a
		/// provider installed later takes effect at once.
		/// </summary>
		public static IChipDomainDataSupports DataSP => ChipDomainDIPSupports.DIPSupports as IChipDomainDataSupports
			?? FakeChipDomainHWCoreDataSupports.Instance;

		internal sealed class FakeChipDomainHWCoreDataSupports : IChipDomainDataSupports
		{
			static FakeChipDomainHWCoreDataSupports m_Instance;
			/// <summary>
			/// Created on first read and reused after that, so every caller that falls back shares
			/// one object and its IsSystemInitialized flag.
			/// </summary>
			public static FakeChipDomainHWCoreDataSupports Instance
			{
				get
				{
					if (m_Instance == null)
					{
						m_Instance = new FakeChipDomainHWCoreDataSupports();
					}
					return m_Instance;
				}
			}

			public System.Type NeoChipDomainExtendPropertyType => null;

			/// <summary>
			/// The only member of the fallback that keeps state: it starts false and holds whatever
			/// a caller sets.
			/// </summary>
			public bool IsSystemInitialized { get; set; } = false;

			public void AnalsisLoadedScanBoardProperty(ScanBoardProperty tempScanBdProp)
			{
			}

			public bool ConstructRcfgxChipPropertyNode(XmlNode node, int chipId)
			{
				return false;
			}

			public ChipInfoBase CreateChipInfo(int driverChipType)
			{
				return null;
			}

			/// <summary>
			/// Returns false and leaves dst exactly as it was passed in.
			/// </summary>
			public bool ExpCopyToNeo(ScanBoardProperty src, ref ScanBoardProperty dst)
			{
				return false;
			}

			public IChipAutoSetFactory GetAutoSetFactory(int selectChipType)
			{
				return null;
			}

			public IScanBoardNewCapability GetCapInterface(int driverChipType)
			{
				return null;
			}

			public ChipAutoAdjustRefreshRateParamBase GetChipDomainAutoAdjustRefreshRateParam(int chipId)
			{
				return null;
			}

			public IChipDomainMLCommand GetChipDomainMLCommand(string cmdName)
			{
				return null;
			}

			public ChipScannerConfigDataBase GetChipScannerConfig(int driverChipType)
			{
				return null;
			}

			public ChipBaseExtendPropey GetExtendProperty(int chipId)
			{
				return null;
			}

			public T GetNotActiveChipPropertyValue<T>(int chipId, string route)
			{
				return default(T);
			}

			public IDictionary<string, byte[]> GetRamTable(int chipId)
			{
				return null;
			}

			public T GetRouteValue<T>(string routeName)
			{
				return default(T);
			}

			public IChipDomainSendDataStep GetSendDataStep(string stepName)
			{
				return null;
			}

			public T GetStoredData<T>(string key)
			{
				return default(T);
			}

			public bool IsChipDomainChipProperty(object src)
			{
				return false;
			}

			public bool IsChipDomainChipType(int chipId)
			{
				return false;
			}

			public bool IsChipSupportAutoRefreshRate(int chipType)
			{
				return false;
			}

			public bool IsChipSupportCapability(int chipId)
			{
				return false;
			}

			public bool IsChipSupportCurrentGain(int chipType)
			{
				return false;
			}

			public bool IsChipSupportPointDetect(int chipId)
			{
				return false;
			}

			public bool IsPWMChip(int chipId)
			{
				return false;
			}

			public bool IsSpecialRegisterConfig(int chipId)
			{
				return false;
			}

			public bool IsSupportAddr1B(int chipId)
			{
				return false;
			}

			/// <summary>
			/// The data is discarded, so GetStoredData with the same key still returns default(T).
			/// </summary>
			public void StoreData<T>(string key, T data)
			{
			}
		}
	}
}
