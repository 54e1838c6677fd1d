namespace RalsaTia.Shell
{
    /// <summary>
    /// 资源配置上下文
    /// </summary>
    public sealed class ResourceSetting
    {
        /// <summary>
        /// 内部资源目录
        /// </summary>
        public string InternalResDir { get; set; }
    }
}
