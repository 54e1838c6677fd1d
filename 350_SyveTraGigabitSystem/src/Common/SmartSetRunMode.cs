namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Ordinary is 0, so an unset run mode reads as Ordinary.
    /// </summary>
    public enum SmartSetRunMode
    {
        /// <summary>
        /// 正常使用
        /// </summary>
        Ordinary = 0,
        
        /// <summary>
        /// 扫描倍增使用
        /// </summary>
        Scan32Mode = 1,
        // Names the SM16259 chip part (033) uses: the generic run mode is the ordinary one; the convenient mode has no code in the tree.
        Generic = Ordinary,
        ConVenient = 2,
    }
}
