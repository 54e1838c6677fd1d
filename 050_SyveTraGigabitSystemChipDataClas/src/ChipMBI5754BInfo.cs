/*
 * Describes the MBI5754B as a PWM chip to the chip framework and is exported through MEF as
 * ChipInfoBase. Each instance builds its own scanner capability and calculator and hands them out
 * through ScanBdCap and CommonCaculator, while the other flags are fixed.
 */
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	[Export(typeof(ChipCommonData.ChipInfoBase))]
	public class ChipMBI5754BInfo : ChipCommonData.ChipInfoBase
	{
		private IScanBoardNewCapability _scanBdCap = null;
		private ICommonCaculator _commonCaculator = null;
		/// <summary>
		/// The channel count defaults to sixteen, and the setter changes it for this instance only.
		/// </summary>
		private byte _channelNumPerChip = 16;

		public ChipMBI5754BInfo()
		{
			_scanBdCap = new ChipMBI5754BScannerCapability();
			_commonCaculator = new ChipMBI5754BCaculator();
		}

		public override string Discription { get; set; }

		public override IScanBoardNewCapability ScanBdCap
		{
			get { return _scanBdCap; }
		}

		public override bool IsCommonChip
		{
			get { return false; }
		}

		public override bool IsPWMChip
		{
			get { return true; }
		}

		public override byte ChannelNumPerChip
		{
			get { return _channelNumPerChip; }      
            set{ _channelNumPerChip = value; }     
		}

		public override ICommonCaculator CommonCaculator
		{
			get { return _commonCaculator; }
		}

		public override ChipType ChipType
		{
			get { return ChipType.Chip_MBI5754B; }
		}

		public override bool IsSupportDriverInterDeghostEnable { get; set; }
		public override byte DriverFunction
		{
			// The same 0x23 value is written to DriverFucntion by the auto-set and scanner config
			// classes.
			get { return 0x23; }
		}

		public override bool IsPWMAndHavePartNum
		{
			get { return true; }
		}

		public override bool IsSupport5042GrayEnhanced
		{
			get { return false; }
		}

		public override bool IsNoCurrentGainButConfig
		{
			get { return false; }
		}
		public override bool IsNeedConfigureRegister
		{
			get { return true; }
		}
	}
}
