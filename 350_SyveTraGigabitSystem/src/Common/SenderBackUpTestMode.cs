namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 冗余测试模式对象
    /// </summary>
    public class SenderBackUpTestMode
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int SenderIndex;
        /// <summary>
        /// 是否支持冗余切换模式
        /// </summary>
        public bool IsSupportBackUpTestMode;
        /// <summary>
        /// 是否开启了冗余切换模式
        /// </summary>
        public bool IsOpenBackUpTestMode;
    }
}
