namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 屏体使用模式(开启/关闭622模组)
    /// </summary>
    public enum ScreenOperationMode
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 普通模式
        /// </summary>
        Normal,

        /// <summary>
        /// 622模组模式
        /// </summary>
        Module622
    }
}
