namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 色温映射项的用途
    /// </summary>
    public enum ColorTempRGBMappingType
    {
        /// <summary>
        /// 色温曲线上的点
        /// </summary>
        Curve = 0,

        /// <summary>
        /// 开卡时使用的色温
        /// </summary>
        开卡使用 = 1,

        /// <summary>
        /// 类型个数
        /// </summary>
        Color_Count = 2,
    }
}
