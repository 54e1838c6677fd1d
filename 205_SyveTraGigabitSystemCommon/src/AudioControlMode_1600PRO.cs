namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 1600 PRO 音频控制方式：0 - Internal，1 - External
    /// </summary>
    public enum AudioControlMode_1600PRO
    {
        /// <summary>
        /// Internal
        /// </summary>
        Interal = 0,
        /// <summary>
        /// External
        /// </summary>
        External = 1
    }
}
