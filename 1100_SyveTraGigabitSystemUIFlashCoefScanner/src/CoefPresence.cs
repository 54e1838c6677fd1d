namespace SyveTra.GigabitSystem.UI.FlashCoefScanner
{
    /// <summary>
    /// Flash 中某一格系数的有无。0 是“未判定”：结果窗口把它与 None 一样看作“无系数”。
    /// </summary>
    public enum CoefPresence
    {
        Unknown,
        Has,
        None,
        NotSupported,
        CommunicationFault,
        TopologyFault,
        FlashAbnormal,
    }
}
