namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片域全局设置
    /// </summary>
    public sealed class ChipDomainSettings
    {
        /// <summary>
        /// 访问无效的属性路由时是否抛出异常；关闭时读取得到0，设置被忽略
        /// </summary>
        public bool RouteAccessorExceptionEnabled { get; set; } = true;
    }
}
