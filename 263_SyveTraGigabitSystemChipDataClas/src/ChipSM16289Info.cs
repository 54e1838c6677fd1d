/*
 * Describes the SM16289 chip to the rest of the system through ChipInfoBase overrides. It gives a
 * fixed chip type and name, 16 channels per chip, PWM driving and high-effective output. The
 * constructor creates one scanner-capability object and one calculator object, and every read of
 * ScanBdCap and CommonCaculator returns those same instances.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	public class ChipSM16289Info : ChipInfoBase
	{
		private readonly IScanBoardNewCapability _scanBdCap;
		private readonly ICommonCaculator _commonCaculator;

		public ChipSM16289Info()
		{
			_scanBdCap = new ChipSM16289ScannerCapability();
			_commonCaculator = new ChipSM16289Caculator();
		}

		public override ChipType ChipType
		{
			get
			{
				// Same type value and flag as the ChipSM16289RGBVExtendProperty constructor sets,
				// so both classes identify the same chip.
				return new ChipType((uint)320, false);
			}
		}

		public override string ChipName
		{
			get { return "SM16289"; }
		}

		public override IScanBoardNewCapability ScanBdCap
		{
			get { return _scanBdCap; }
		}

		public override ICommonCaculator CommonCaculator
		{
			get { return _commonCaculator; }
		}

		public override ChipHighOrLowEffectiveInfo HighOrLowEffective
		{
			get
			{
				return new ChipHighOrLowEffectiveInfo()
				{
					EffectiveType = ChipEffectiveType.HIGH_EFFECTIVE,
					IsGrayBitEnable = true,
					GrayBit = 0,
				};
			}
		}

		public override byte DriverFunction
		{
			get { return 0x03; }
		}

		public override byte ChannelNumPerChip
		{
			get { return 16; }
		}

		public override bool IsPWMChip
		{
			get { return true; }
		}
		/// <summary>
		/// Answers false for every scan type, while CanManualAdjustRefreshRate answers true for
		/// every one.
		/// </summary>
		public override bool IsSupportScanType(ScanType scanType)
		{
			return false;
		}

		public override bool CanManualAdjustRefreshRate(ScanType scanType)
		{
			return true;
		}
	}
}
