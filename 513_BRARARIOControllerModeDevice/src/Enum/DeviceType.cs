namespace BRARARIO.ControllerMode.Enum
{
    /// <summary>
    /// Kind of controller a capability reports (DeviceCapability.DeviceType). Only the kind the
    /// device manager (374) asks for is named: the controller that drives several U-screen output
    /// cards. The tree gives no code for it, so it is numbered apart (placeholder).
    /// </summary>
    public enum DeviceType
    {
        MutiUScreen = 0x3F20,
    }
}
