namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 扫描板智能模式（芯片GetSmartMode发送的取值）
    /// PLACEHOLDER: the tree gives no codes for these names; they take the values other chips send,
    /// 0 outside smart mode and 1 in it (SettingEnvironmentPackage.SmartModeType).
    /// </summary>
    public enum SmartModeType : byte
    {
        /// <summary>
        /// CS2033非智能模式
        /// </summary>
        NoneSmartCs2033 = 0,

        /// <summary>
        /// CS2033智能模式
        /// </summary>
        NormalSmartCs2033 = 1,
    }
}
