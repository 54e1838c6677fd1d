namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// HDMI-Converter类型
    /// </summary>
    public enum CoaxialType
    {
        /// <summary>
        ///网络
        /// </summary>
        Network,
        /// <summary>
        ///同轴
        /// </summary>
        Coaxial
    }
}
