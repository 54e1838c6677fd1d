/*
 * Describes the SM16609 driver chip to the rest of the system as a 16-channel PWM driver with
 * driver function 3 and low-effective output. It also hands out a scanner capability and a
 * calculator for that chip.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	/// <summary>
	/// 芯片的具体数据类
	/// </summary>
    public class ChipSM16609Info : ChipInfoBase
	{
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipSM16609Info()
        {
            // Both helpers are created once per instance. The capability builds its own private
            // calculator, so the calculator exposed through CommonCaculator is a separate object
            // with separate cached state.
            _scanBdCap = new ChipSM16609ScannerCapability();
            _commonCaculator = new ChipSM16609Caculator();
        }

        public override ChipType ChipType
        {
            get { return ChipType.SM16609; }
        }

        public override string ChipName
        {
            get { return "SM16609"; }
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
            // A new object is returned on every access, so changes a caller makes to it do not
            // persist.
            get { return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.LowEffective, IsGrayBitEnable = true, GrayBit = 0 }; }
        }

        public override byte DriverFunction
        {
            // Matches the DriverFucntion value written in
            // ChipSM16609ScannerConfigData.ScanBoardPropertyConfigEx.
            get { return 3; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

		/// <summary>
		/// 驱动芯片是不是PWM芯片。
		/// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }


        public override bool IsSupportScanType(ScanType scanType)
        {
            // No scan type is reported as supported, whereas the refresh-rate adjustment below is
            // allowed for every scan type.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
	}
}
