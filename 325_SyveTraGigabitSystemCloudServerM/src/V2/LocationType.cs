namespace SyveTra.GigabitSystem.CloudServerManager.V2
{
    /// <summary>
    /// 厂家下配置文件位置
    /// </summary>
    public enum LocationType
    {
        /// <summary>
        /// 云端
        /// </summary>
        Cloud = 0,
        /// <summary>
        /// 本地
        /// </summary>
        Local = 1
    }
}
