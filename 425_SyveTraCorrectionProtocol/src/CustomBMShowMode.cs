namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 自定义图片的显示方式
    /// </summary>
    public enum CustomBMShowMode
    {
        /// <summary>
        /// 原尺寸一直显示
        /// </summary>
        Always = 0,

        /// <summary>
        /// 拉伸到绘制区域
        /// </summary>
        Stretch
    }
}
