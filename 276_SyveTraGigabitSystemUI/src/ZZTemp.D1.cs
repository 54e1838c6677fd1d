// TEMPORARY measuring placeholders of team D1 (replace each by the real members in the class's files, then delete this file)
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_Sum2030 { public SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProperty { set { } } public SyveTra.GigabitSystem.Common.SenderProperty SenderProperty { set { } } public ClockAndPhaseValue ClkAndPhase { set { } } public SyveTra.GigabitSystem.Common.IScanBoardCapability ScanBdCapability { get; } public bool IsParametersValidate { get; } public event System.EventHandler CapValueChanged; public void UpdateParameters() { } public void SaveParameter() { } }
}
