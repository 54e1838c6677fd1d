namespace RalsaTia.Data
{
    /// <summary>
    /// UI配置的默认参数：元素未指定大小时使用的宽高
    /// </summary>
    internal sealed class UIConfigParamsDefault
    {
        public float ElementWidth { get; set; }

        public float ElementHeight { get; set; }
    }
}
