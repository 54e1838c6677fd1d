using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.CommonSetting
{
    /// <summary>
    /// MBI6353 chip description for the loader: code 287 (its pages' code), a PWM chip whose
    /// sixteen registers per chip go out in the special block. Driver function 0x23 and 16
    /// channels follow the MBI5268 sibling (placeholders: the tree gives neither for this chip).
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI6353Info : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipMBI6353ScannerCapability();

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        public override ChipType ChipType => new ChipType(GlobalEnum.LcdType.MBI6353);

        public override string ChipName => "MBI6353";

        public override bool IsPWMChip => true;

        public override byte ChannelNumPerChip { get; set; } = 16;

        public override byte DriverFunction => 0x23;

        public override bool IsNeedConfigureRegister => true;

        public override int RegNum => 16;
    }
}
