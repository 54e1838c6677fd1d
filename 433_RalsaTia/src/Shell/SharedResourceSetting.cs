using System.Runtime.ExceptionServices;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 共享资源配置上下文
    /// </summary>
    public sealed class SharedResourceSetting
    {
        /// <summary>
        /// 共享资源路径
        /// </summary>
        public string SharedDir { get; set; }
    }
}
