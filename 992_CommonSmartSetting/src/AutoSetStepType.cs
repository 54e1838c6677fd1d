namespace Common.SmartSetting.Enum
{
    /// <summary>
    /// Steps of the smart-setting (module auto-set) wizard as the fourth-generation chip pages
    /// walk them (ChipAbstract.GetNextStep / GetLastStep). The tree gives no codes; numbered in
    /// the order the wizard goes forward.
    /// </summary>
    public enum AutoSetStepType
    {
        Unknown,
        GetModName,
        GetModStateBeforeScanSetting,
        GetModStateAfterScanSetting,
        SetChannelColor,
        GetModStateAfterGroupSelect,
        GetModStateAfterDataDistributing,
        GetModStateCorrectAttention,
        GetModStateCorrectSplash,
    }
}
