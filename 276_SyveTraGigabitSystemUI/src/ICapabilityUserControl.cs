using System;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The legacy chip capability panel (this part's UC_Capability_* pages): what
    /// CapabilityInterfaceDecorate forwards to when the panel is not a NewChip one (it names this
    /// one unqualified beside NewChip's). The same members as NewChip.ICapabilityUserControl,
    /// with the legacy scan-board capability.
    /// </summary>
    public interface ICapabilityUserControl
    {
        ScanBoardProperty ScanBdProperty { set; }

        SenderProperty SenderProperty { set; }

        ClockAndPhaseValue ClkAndPhase { set; }

        IScanBoardCapability ScanBdCapability { get; }

        bool IsParametersValidate { get; }

        bool IsUseDSignal { get; set; }

        event EventHandler CapValueChanged;

        void UpdateParameters();

        void UpdateCapability();

        void SaveParameter();
    }
}
